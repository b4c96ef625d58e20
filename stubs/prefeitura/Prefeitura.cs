// Stand-in for the city's NFS-e web service, which can't be had here: SOAP 1.1 over HTTP, namespace
// http://ws.pc.gif.com.br/. It reads the operation element of the SOAP body, does the work on the notes
// it keeps in memory, and answers <operationResponse> holding the reply document as escaped text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace prefeitura
{
    public class Nota
    {
        public string Cnpj;
        public string Serie;
        public string Numero;
        public string Lote;
        public string RefNF;
        public string ChaveNacional;
        public string NumeroNacional;
        public string Recebimento;
        public bool Cancelada;
        public XElement Documento;
    }

    public class Prefeitura : IDisposable
    {
        public static readonly XNamespace WS = "http://ws.pc.gif.com.br/";
        private static readonly XNamespace SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        private readonly HttpListener listener = new HttpListener();
        private readonly object trava = new object();
        private int ultimoLote;

        public readonly List<Nota> Notas = new List<Nota>();
        public readonly List<Nota> Inutilizadas = new List<Nota>();
        public readonly string Url;

        public Prefeitura(int porta)
        {
            Url = "http://127.0.0.1:" + porta + "/";
            listener.Prefixes.Add(Url);
        }

        public void Inicia()
        {
            listener.Start();
            new Thread(Atende) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Atende()
        {
            while (listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = listener.GetContext(); }
                catch (Exception) { return; }

                string pedido;
                using (StreamReader leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                    pedido = leitor.ReadToEnd();

                string resposta;
                try
                {
                    lock (trava)
                        resposta = Processa(pedido);
                }
                catch (Exception ex)
                {
                    contexto.Response.StatusCode = 500;
                    resposta = Envelope(new XElement(SOAP + "Fault",
                        new XElement("faultcode", "soap:Client"), new XElement("faultstring", ex.Message)));
                }

                byte[] corpo = Encoding.UTF8.GetBytes(resposta);
                contexto.Response.ContentType = "text/xml; charset=utf-8";
                contexto.Response.ContentLength64 = corpo.Length;
                contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
                contexto.Response.Close();
            }
        }

        private string Processa(string soap)
        {
            XElement operacao = XDocument.Parse(soap).Root.Element(SOAP + "Body").Elements().First();
            XElement retorno;
            switch (operacao.Name.LocalName)
            {
                case "enviarLoteNotas": retorno = EnviarLoteNotas(operacao.Element(WS + "envioLote")); break;
                case "obterCriticaLote": retorno = ObterCriticaLote(operacao.Element(WS + "pedidoStatusLote")); break;
                case "obterLoteNotaFiscal": retorno = ObterLoteNotaFiscal(operacao.Element(WS + "pedidoLoteNFSe")); break;
                case "cancelarNotaFiscal": retorno = CancelarNotaFiscal(operacao.Element(WS + "pedCancelaNFSe")); break;
                case "inutilizarNotaFiscal": retorno = InutilizarNotaFiscal(operacao.Element(WS + "solicitacaoInutilizacao")); break;
                default: throw new InvalidOperationException("Operação desconhecida: " + operacao.Name.LocalName);
            }
            return Envelope(new XElement(WS + (operacao.Name.LocalName + "Response"), retorno.ToString(SaveOptions.DisableFormatting)));
        }

        private static string Envelope(XElement conteudo)
        {
            return new XElement(SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SOAP),
                new XElement(SOAP + "Body", conteudo)).ToString(SaveOptions.DisableFormatting);
        }

        private static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private static string Texto(XElement elemento, params string[] caminho)
        {
            foreach (string nome in caminho)
                elemento = elemento == null ? null : elemento.Element(WS + nome);
            return elemento == null ? "" : elemento.Value.Trim();
        }

        private XElement EnviarLoteNotas(XElement envio)
        {
            string cnpj = Texto(envio, "CNPJ");
            List<Nota> novas = new List<Nota>();
            foreach (XElement nfse in envio.Elements(WS + "NFS-e"))
            {
                Nota nota = new Nota
                {
                    Cnpj = cnpj,
                    Serie = Texto(nfse, "infNFSe", "Id", "serie"),
                    Numero = Texto(nfse, "infNFSe", "Id", "nNFS-e"),
                    RefNF = Texto(nfse, "infNFSe", "Id", "refNF"),
                    ChaveNacional = Texto(nfse, "infNFSe", "notaNacional", "chaveAcessoNacional"),
                    NumeroNacional = Texto(nfse, "infNFSe", "notaNacional", "numero"),
                    Documento = new XElement(nfse)
                };
                if (Notas.Concat(novas).Any(n => n.Cnpj == cnpj && n.Serie == nota.Serie && n.Numero == nota.Numero))
                    return Recusa("confirmaLote", cnpj, "Número de NFS-e " + nota.Numero + " já utilizado na série " + nota.Serie + ".");
                novas.Add(nota);
            }
            if (novas.Count == 0)
                return Recusa("confirmaLote", cnpj, "Lote sem NFS-e.");

            string lote = (++ultimoLote).ToString();
            string recebimento = Agora();
            foreach (Nota nota in novas)
            {
                nota.Lote = lote;
                nota.Recebimento = recebimento;
            }
            Notas.AddRange(novas);
            return new XElement(WS + "confirmaLote",
                new XElement(WS + "CNPJ", cnpj),
                new XElement(WS + "cLote", lote),
                new XElement(WS + "dhRecbto", recebimento),
                new XElement(WS + "sit", "100"));
        }

        private XElement ObterCriticaLote(XElement pedido)
        {
            string cnpj = Texto(pedido, "CNPJ");
            string lote = Texto(pedido, "cLote");
            List<Nota> notas = Notas.Where(n => n.Cnpj == cnpj && n.Lote == lote).ToList();
            if (notas.Count == 0)
                return Recusa("resultadoLote", cnpj, "Lote " + lote + " não encontrado para o CNPJ " + cnpj + ".", "L01");

            return new XElement(WS + "resultadoLote",
                new XElement(WS + "CNPJ", cnpj),
                new XElement(WS + "cLote", lote),
                new XElement(WS + "dhRecbto", notas[0].Recebimento),
                new XElement(WS + "sit", "100"),
                notas.Select(n => new XElement(WS + "NFSe",
                    new XElement(WS + "chvAcessoNFSe", n.RefNF),
                    new XElement(WS + "sit", "100"),
                    new XElement(WS + "chaveAcessoNotaNacional", n.ChaveNacional),
                    new XElement(WS + "numeroNotaNacional", n.NumeroNacional))));
        }

        private XElement ObterLoteNotaFiscal(XElement pedido)
        {
            string cnpj = Texto(pedido, "CNPJ");
            string serie = Texto(pedido, "serieNotaFiscal");
            long inicial, final;
            long.TryParse(Texto(pedido, "notaInicial"), out inicial);
            long.TryParse(Texto(pedido, "notaFinal"), out final);
            List<Nota> notas = Notas.Where(n => n.Cnpj == cnpj && n.Serie == serie
                && long.Parse(n.Numero) >= inicial && long.Parse(n.Numero) <= final).ToList();
            if (notas.Count == 0)
                return Recusa("resPedidoLoteNFSe", cnpj, "Nenhuma NFS-e da série " + serie + " entre " + inicial + " e " + final + ".", "N01");

            return new XElement(WS + "resPedidoLoteNFSe",
                new XElement(WS + "CNPJ", cnpj),
                new XElement(WS + "dhRecbto", notas[0].Recebimento),
                new XElement(WS + "sit", "100"),
                notas.Select(n => new XElement(n.Documento)));
        }

        private XElement CancelarNotaFiscal(XElement pedido)
        {
            string cnpj = Texto(pedido, "CNPJ");
            string chave = Texto(pedido, "chvAcessoNFS-e");
            Nota nota = Notas.FirstOrDefault(n => n.Cnpj == cnpj && n.RefNF == chave);
            if (nota == null)
                return Recusa("resCancelaNFSe", cnpj, "Chave de acesso " + chave + " não encontrada.", "C01");
            if (nota.Cancelada)
                return Recusa("resCancelaNFSe", cnpj, "NFS-e de chave " + chave + " já está cancelada.", "C02");

            nota.Cancelada = true;
            nota.Documento.Element(WS + "infNFSe").Element(WS + "Id").SetElementValue(WS + "cancelada", "S");
            return new XElement(WS + "resCancelaNFSe",
                new XElement(WS + "CNPJ", cnpj),
                new XElement(WS + "chvAcessoNFS-e", chave),
                new XElement(WS + "dhRecbto", Agora()),
                new XElement(WS + "sit", "100"));
        }

        private XElement InutilizarNotaFiscal(XElement solicitacao)
        {
            string cnpj = Texto(solicitacao, "cnpjContribuinte");
            foreach (XElement numero in solicitacao.Descendants(WS + "inutilizar"))
                Inutilizadas.Add(new Nota { Cnpj = cnpj, Serie = Texto(numero, "serie"), Numero = Texto(numero, "numero") });
            return new XElement(WS + "resInutilizacao",
                new XElement(WS + "cnpjContribuinte", cnpj),
                new XElement(WS + "sit", "100"));
        }

        // A refusal: sit 200 and the reason, in mot; with a code, as motivos/mot "CODE message".
        private static XElement Recusa(string documento, string cnpj, string motivo, string codigo = null)
        {
            return new XElement(WS + documento,
                new XElement(WS + "CNPJ", cnpj),
                new XElement(WS + "dhRecbto", Agora()),
                new XElement(WS + "sit", "200"),
                codigo == null ? new XElement(WS + "mot", motivo) : new XElement(WS + "motivos", new XElement(WS + "mot", codigo + " " + motivo)));
        }
    }
}
