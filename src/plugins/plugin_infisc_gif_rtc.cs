/*
 * Adapts ABRASF-style NFS-e requests from the host into SOAP calls to a municipal web service, and
 * turns the service's replies back into ABRASF response XML. The sending, querying and cancelling
 * methods convert their input with a Converte* method, wrap it in a SOAP envelope with
 * MontaEnvelope and post it with Transmite. They then read the reply, which carries a second XML
 * document as escaped text inside an operation Response element. Calls share state only through
 * small text files in a relative lotes directory. A successful send records serie.number under
 * CNPJ.protocol and the locally built access key under CNPJ.serie.number, and a successful query
 * rewrites CNPJ.number with serie.RPS number and the keys. Range queries and cancellations read
 * that last file, so without an earlier successful query a range query names no note and a
 * cancellation becomes a number inutilização.
 */
using System;
using System.Data;
using System.Web;
using System.Net;
using System.Xml;
using System.IO;
using System.Text;
using nfsecomum;
using System.Security.Cryptography.X509Certificates;
using nfse_infisc_gif_rtc;
using System.Net.Security;
using System.Collections.Generic;
using System.Xml.Serialization;
using Funcoes;
using System.Globalization;
using nfsetipos;

namespace plugins

{
    /// <summary>
    /// Holds no instance fields, only constants, so any instance behaves like any other. Whatever
    /// one call leaves for a later call lives in the lotes directory files written by GravaArquivo,
    /// under the process's current directory.
    /// </summary>
    public class plugin_infisc_gif_rtc: nfsecomum.IPluginSolucao
    {

        /// <summary>
        /// Versao hands this value to the host, while VERSAO is only appended to the log line that
        /// each Beltaro* entry point writes first.
        /// </summary>
        private const string VERSAONOVA = "4";
        private const string VERSAO = "v4 29/05/2026";

        private const string NAMESPACE = "";

        // 98 - NTE 03.31.11 Add modelo da nota e dos serviços
        private const string MODELO_NFSE = "98";
        private const Int32 SANTIAGO = 4317400;
        private const string CABECALHO = "<ns2:cabecalho versao=\"3\" xmlns:ns2=\"http://nfe.sjp.pr.gov.br/cabecalho_v03.xsd\"><versaoDados>3</versaoDados></ns2:cabecalho>";
        #region IPluginSolucao Members
        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }
        private static DateTime GetBuildDate(System.Reflection.Assembly assembly)
        {

            // Definir o caminho do arquivo que contém o assembly (DLL)
            var exeLocation = assembly.Location;

            // Ler uma parte do cabeçalho do arquivo para extrair informações PE (Portable Executable)
            byte[] headerBytes = new byte[2048];
            using (var file = new System.IO.FileStream(exeLocation, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
            {
                file.Read(headerBytes, 0, 2048);
            }

            // O e_lfanew no cabeçalho DOS indica o início do cabeçalho PE.
            // No offset 60, temos o campo e_lfanew que aponta para o local do PE Header.
            int offset = BitConverter.ToInt32(headerBytes, 60);

            // O timestamp está localizado no PE Header. O timestamp está em 8 bytes a partir de "e_lfanew".
            // A estrutura PE começa a partir de e_lfanew + 4 bytes
            int timestampOffset = offset + 8;

            // O timestamp em si é um valor Unix Timestamp (segundos desde 1970)
            int timestamp = BitConverter.ToInt32(headerBytes, timestampOffset);

            // Converter o timestamp Unix para DateTime
            DateTime buildDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp);

            // Converter para horário local
            return buildDate.ToLocalTime();
        }

        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            producao = "https://nfse.MUNICIPIO.UF.gov.br/services/nfse/ws/Servicos";
            homologacao = "https://nfsehomol.MUNICIPIO.UF.gov.br/services/nfse/ws/Servicos";
        }

        /// <summary>
        /// Used as the per-request server certificate check in Transmite. It logs the certificate
        /// subject and accepts the connection only when the TLS layer reported no policy errors, so
        /// a name mismatch or an untrusted chain makes the request fail with a WebException.
        /// </summary>
        static private bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Pulls the prefeitura key, the national key, the note number and the nNFS-e number out of
        /// the inner reply document of obterLoteNotaFiscal and logs them. ConsultaNfse passes all
        /// four on to MontaCompNfse and GravaArquivo. A value whose element is absent comes back
        /// null, not empty.
        /// </summary>
        private static void PegaDadosXml
    (
        XmlDocument docInner,
        ref string chaveAcesso,
        ref string chaveAcessoNacional,
        ref string numeroNotaNacional,
        ref string numeroRpsEnviado
    )
        {
            // Each XPath matches by local name, so namespace prefixes in the reply do not matter,
            // and SelectSingleNode takes the first match in document order; for 'numero' that is
            // the first element of that name anywhere in the reply.
            chaveAcesso = GetInnerText(docInner, "//*[local-name()='chvAcessoNFSe']");
            chaveAcessoNacional = GetInnerText(docInner, "//*[local-name()='chaveAcessoNacional']");
            numeroNotaNacional = GetInnerText(docInner, "//*[local-name()='numero']");
            // The nNFS-e value becomes the number part of the first line that ConsultaNfse writes
            // into the lotes file.
            numeroRpsEnviado = GetInnerText(docInner, "//*[local-name()='nNFS-e']");

            // fallbacks comuns para nomes alternativos
            if (string.IsNullOrEmpty(chaveAcesso))
                chaveAcesso = GetInnerText(docInner, "//*[local-name()='refNF']");
            if (string.IsNullOrEmpty(chaveAcessoNacional))
                chaveAcessoNacional = GetInnerText(docInner, "//*[local-name()='chaveAcessoNacional']");
            // When no 'numero' element exists, the note number is taken from 'numeroNotaNacional'
            // instead.
            if (string.IsNullOrEmpty(numeroNotaNacional))
                numeroNotaNacional = GetInnerText(docInner, "//*[local-name()='numeroNotaNacional']");
            if (string.IsNullOrEmpty(numeroRpsEnviado))
                numeroRpsEnviado = GetInnerText(docInner, "//*[local-name()='nNFS-e']");

            Log.WriteLine("chaveAcesso Prefeitura: " + chaveAcesso);
            Log.WriteLine("chaveAcessoNacional: " + chaveAcessoNacional);
            Log.WriteLine("numeroNotaNacional: " + numeroNotaNacional);
            Log.WriteLine("numeroRpsEnviado: " + numeroRpsEnviado);
        }

        /// <summary>
        /// Synchronous sending transmits nothing: the response is whatever
        /// Rotinas.OperacaoNaoImplementada builds for the operation name.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroEnviarLoteRpsSincrono " + VERSAO);

            resposta = Rotinas.OperacaoNaoImplementada("EnviarLoteRpsSincrono");
            return;


        }

        /// <summary>
        /// Sends one RPS as an enviarLoteNotas call. The input is checked for tpRetPisCofins,
        /// converted by ConverteEnviarLoteRpsEnvio, posted, and the reply is judged by
        /// VerificaRetornoOK. On acceptance the method records two lookup files and answers with
        /// the lot number and the protocol; otherwise it answers with a single error message built
        /// from the reply's motive. Exceptions from the conversion or from Transmite are not caught
        /// here and reach the caller.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroEnviarLoteRps " + VERSAO);

            // Must run before the conversion: DeveReterPisCofins, called during it, reads
            // tpRetPisCofins with Equals and would throw on null, and the error reply built here
            // is the only thing the caller receives when the field is missing or empty.
            if (!ValidaCampotpRetPisCofins(envio, ref resposta))
                return;

            enviarLoteNotas pedido = new enviarLoteNotas();
            // Only the first RPS of the lot is converted, and NFSe[0] is the only note read back
            // below.
            pedido.envioLote = ConverteEnviarLoteRpsEnvio(envio.EnviarLoteRpsEnvio, envio);

            // Transmite throws on transport failures and HTTP error statuses, so the lines below
            // run only when the prefeitura answered normally.
            string resp = Transmite(url, certificado, MontaEnvelope(pedido));
            Log.WriteLine("Retorno prefeitura: " + resp);

            string protocolo = "";
            string motivo = "";
            // On acceptance VerificaRetornoOK stores the reply's cLote in protocolo. That value is
            // both the Protocolo returned to the caller and the name part of the first file below,
            // which BeltaroConsultarLoteRps later finds again through envio.Protocolo.
            if (VerificaRetornoOK(resp, ref protocolo, ref motivo))
            {
                string cnpj = pedido.envioLote.CNPJ;
                Id id = pedido.envioLote.NFSe[0].infNFSe.Id;

                // Writes the lotes file named <CNPJ>.<protocolo> holding '<serie>.<nNFSe>', for
                // example '1.25' for serie 1 and RPS 25; ConverteConsultarLoteRpsEnvio reads it
                // back and montaNumeroSerie splits it. An existing file is kept, since subscreve
                // is false.
                GravaArquivo(id.serie + "." + id.nNFSe, cnpj + "." + protocolo);
                // Writes the locally built access key refNF into the file named
                // <CNPJ>.<serie>.<nNFSe>; MontaCompNfse reads this first line through
                // BuscaChaveAcesso when the query reply carries no national key.
                GravaArquivo(id.refNF, cnpj + "." + id.serie + "." + id.nNFSe);

                // DataRecebimento is the local clock at the moment of answering, not a time taken
                // from the prefeitura reply.
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                    "<NumeroLote>" + envio.EnviarLoteRpsEnvio.LoteRps.NumeroLote + "</NumeroLote>" +
                    "<DataRecebimento>" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "</DataRecebimento>" +
                    "<Protocolo>" + protocolo + "</Protocolo>" +
                    "</EnviarLoteRpsResposta>";
            }
            else
            {
                // The motive is escaped because it is pasted into an XML string, and code 9999 is
                // used for any rejection, whatever code the prefeitura reported.
                resposta = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                    "<ListaMensagemRetorno><MensagemRetorno>" +
                    "<Codigo>9999</Codigo>" +
                    "<Mensagem>" + XmlEscape(motivo) + "</Mensagem>" +
                    "<Correcao>Realizar correção e enviar novamente a nota</Correcao>" +
                    "</MensagemRetorno></ListaMensagemRetorno>" +
                    "</EnviarLoteRpsResposta>";
            }
        }

        /// <summary>
        /// Looks up a sent lot in two calls. First obterCriticaLote asks whether the lot identified
        /// by envio.Protocolo was accepted; only then does ConsultaNfse fetch the note, using the
        /// serie and number recovered from the lotes file written at send time.
        /// </summary>
        public void BeltaroConsultarLoteRps(ConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroConsultarLoteRps " + VERSAO);

            // The critique request uses layout version 1.0 and the prestador's CNPJ, and is
            // serialized as obterCriticaLote without an operation wrapper.
            obterCriticaLote critica = new obterCriticaLote();
            critica.pedidoStatusLote = new pedidoStatusLote();
            critica.pedidoStatusLote.versao = "1.0";
            critica.pedidoStatusLote.CNPJ = envio.Prestador.CpfCnpj.Item;
            // cLote is the protocol that BeltaroEnviarLoteRps returned, which itself came from the
            // cLote of the send reply.
            critica.pedidoStatusLote.cLote = envio.Protocolo;

            string resp = Transmite(url, certificado, MontaEnvelope(critica));
            Log.WriteLine("Retorno prefeitura: " + resp);

            string chaveAcesso = "";
            string chaveAcessoNacional = "";
            string numeroNotaNacional = "";
            // The three out values are only logged inside the check; the branch rests on its
            // boolean, and a rejected or unreadable critique is answered with the prefeitura
            // messages without a second request.
            if (!VerificaRetornoOKRetChaveAcesso(resp, ref chaveAcesso, ref chaveAcessoNacional, ref numeroNotaNacional))
            {
                resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" +
                    retornaMensagemRetorno(resp) + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                return;
            }

            // listaNfse is true, so a found note comes back wrapped in ListaNfse.
            resposta = ConsultaNfse(ConverteConsultarLoteRpsEnvio(envio), url, certificado, "ConsultarLoteRpsResposta", true);
        }

        /// <summary>
        /// Queries by RPS: the RPS number and serie are sent directly as the note range, with no
        /// lotes lookup, and since listaNfse is false a found note is returned as a bare CompNfse.
        /// </summary>
        public void BeltaroConsultarNfsePorRps(ConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroConsultarNfsePorRps " + VERSAO);

            resposta = ConsultaNfse(ConverteConsultarNfseRpsEnvio(envio), url, certificado, "ConsultarNfseRpsResposta", false);
        }

        /// <summary>
        /// Queries a range, but only NumeroNfseInicial is used: ConverteConsultarNfseEnvio asks for
        /// that single note, and a found note is wrapped in ListaNfse.
        /// </summary>
        public void BeltaroConsultarNfseFaixa(ConsultarNfseFaixaEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroConsultarNfseFaixa " + VERSAO);

            resposta = ConsultaNfse(ConverteConsultarNfseEnvio(envio), url, certificado, "ConsultarNfseFaixaResposta", true);
        }

        /// <summary>
        /// Cancels a note when the lotes file &lt;CNPJ&gt;.&lt;number&gt; holds a prefeitura key on
        /// its second line; without one, the number is sent for inutilização instead. Both paths
        /// answer with a CancelarNfseResposta, but only the cancel path checks the reply status.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            Log.WriteLine("plugin_infisc_gif_rtc BeltaroCancelarNfse " + VERSAO);

            pedCancelaNFSe pedido = ConverteCancelarNfseEnvio(envio.CancelarNfseEnvio);
            string resp;

            // Sem chave da prefeitura no arquivo, a nota nunca foi autorizada: o número é inutilizado.
            if (string.IsNullOrEmpty(pedido.chvAcessoNFSe))
            {
                // The ABRASF note number is reduced to its integer form by retornaNumeroNfse, so a
                // number longer than 11 characters keeps only what follows its first four
                // characters.
                string numero = retornaNumeroNfse(envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
                // On this path the serie comes from the configurator entry for the CNPJ, not from
                // a lotes file.
                solicitacaoInutilizacao inutilizacao = ConverteInutilizaEnvio(pedido.CNPJ, FunGenericas.BuscaChaveConfigurador(pedido.CNPJ), numero);

                // The inutilização object is serialized and then wrapped in an
                // inutilizarNotaFiscal element by MontaEnvelope.
                resp = Transmite(url, certificado, MontaEnvelope(inutilizacao, "inutilizarNotaFiscal"));
                Log.WriteLine("Retorno prefeitura: " + resp);

                // The reply status is not examined on this path: the answer is built as a
                // confirmation with code 5, using the cnpjContribuinte from the inner reply when
                // present.
                resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                    MontaRetCancelamentoInutilizacao(LeRetorno(resp, "inutilizarNotaFiscal").OuterXml, envio) + "</CancelarNfseResposta>";
                return;
            }

            // Here the pedCancelaNFSe is wrapped in a cancelarNotaFiscal element, and LeRetorno
            // below looks for cancelarNotaFiscalResponse.
            resp = Transmite(url, certificado, MontaEnvelope(pedido, "cancelarNotaFiscal"));
            Log.WriteLine("Retorno prefeitura: " + resp);

            XmlDocument docInner = LeRetorno(resp, "cancelarNotaFiscal");
            // The status must be a 'sit' child of the inner document's root. A value of 100 means
            // cancelled; anything else, including the empty document LeRetorno gives when the
            // Response element is missing, goes to retornaMensagemRetorno.
            if (GetInnerText(docInner, "/*/*[local-name()='sit']") == "100")
                resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                    MontaRetCancelamento(docInner.OuterXml, envio) + "</CancelarNfseResposta>";
            else
                resposta = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" +
                    retornaMensagemRetorno(resp) + "</ListaMensagemRetorno></CancelarNfseResposta>";
        }




        #endregion
  
        /// <summary>
        /// Maps the first RPS of the host lot and its complement data onto the prefeitura's
        /// envioLote: identification and access key, prestador, tomador, optional intermediary,
        /// free-text additions, one det per service line of that RPS, a notaNacional block and the
        /// totals. Values are turned into text with FormataValor or with comma-to-dot replacement.
        /// An unknown code in CST, tpRetPisCofins or the IBS/CBS coded fields makes Enum.Parse
        /// throw, which aborts the whole send.
        /// </summary>
        private envioLote ConverteEnviarLoteRpsEnvio(EnviarLoteRpsEnvio orig, BeltaroEnviarLoteRpsEnvio envio)
        {
            envioLote dest = new envioLote();

            dest.CNPJ = orig.LoteRps.CpfCnpj.Item;
            dest.NFSe = new NFSe[envio.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps];
            dest.NFSe[0] = new NFSe();
            dest.NFSe[0].infNFSe = new infNFSe();
            // info aliases the single infNFSe, so the rest of the method fills it without
            // repeating the path through dest.
            infNFSe info = dest.NFSe[0].infNFSe;
            dest.versao = "1.0";
            info.versao = "1.1";
            info.Id = new Id();
            info.Id.mod = MODELO_NFSE;

            //Pegando declaração de Prestação de Serviços por opção
            tcInfRps rpsOrig = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps;
            // Only ListaRps[0] is read; declaracaoOrig and servicoOrig feed the tax flags, the
            // totals and DeveReterPisCofins.
            tcInfDeclaracaoPrestacaoServico declaracaoOrig = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;
            tcDadosServico servicoOrig = declaracaoOrig.Servico;

            // Id - serie - nNFS-e - numero da Nota
            int lote = Convert.ToInt32(envio.EnviarLoteRpsEnvio.LoteRps.NumeroLote);
            // Both the lot and the RPS number go through int, which drops leading zeros, so lot
            // '007' and RPS '0025' become '7' and '25'. A non-numeric value throws
            // FormatException, and a value beyond Int32 throws OverflowException.
            info.Id.cNFSe = lote.ToString();
            int numeroRps = Convert.ToInt32(rpsOrig.IdentificacaoRps.Numero);
            info.Id.nNFSe = numeroRps.ToString();
            info.Id.serie = rpsOrig.IdentificacaoRps.Serie;

            // NTE 03.31.11 Add NF Corriqueira
            info.Id.tpNF = "1";

            // Fim Id - numero da nota

            dest.dhTrans = rpsOrig.DataEmissao.ToString("yyyy-MM-dd HH:mm:ss");
            // dhTrans above keeps date and time with a space separator, while the Id splits the
            // same DataEmissao into a date and an HH:mm time; dEmiSpecified must be true or
            // XmlSerializer leaves dEmi out.
            info.Id.dEmi = rpsOrig.DataEmissao.Date;
            info.Id.dEmiSpecified = true;
            info.Id.hEmi = rpsOrig.DataEmissao.ToString("HH:mm");


            //Chave de Acesso da Nota
            //Montando chave de acesso da NFS-e
            string chaveAcessoNFSe = MontaChaveAcesso(envio.ComplementoLote.DadosPrestador.Endereco.Uf,
                    dest.CNPJ,
                    info.Id.serie,
                    info.Id.nNFSe,
                    lote.ToString()
            );

            // refNF is the key MontaChaveAcesso built from the prestador UF, CNPJ, serie, RPS
            // number and lot number. It is reused below as notaNacional.chaveAcessoNacional and
            // written to lotes after a successful send.
            info.Id.refNF = chaveAcessoNFSe;
            //Padrão
            info.Id.tpEmis = "N"; //N - Normal, C - Contingência
            info.Id.cancelada = "N"; //já inicia com o campo cancelada
            info.Id.canhoto = "1";

            // Any Ambiente other than exactly 'p' (the comparison is case-sensitive) selects
            // homologação.
            if (!envio.Ambiente.Equals("p"))
                info.Id.ambienteEmi = "2";// '2' - Homologação  
            else
                info.Id.ambienteEmi = "1"; // '1' - Produção 

            dest.NFSe[0].infNFSe.Id.formaEmi = "2";
            dest.NFSe[0].infNFSe.Id.empreitadaGlobal = "2";

            #region Cabecaho
            //Cabeçalho

            //Dados da Nota Fiscal Eletronica

            //Id -> Representa a Identificação da NFSe
            info.Id.cNFSe = lote.ToString();


            info.Id.dCompet = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Competencia;
            // cLocPrestacao is the prestador's city code from the complement, while cPaisPrestacao
            // comes from the declaration's service.
            info.Id.cLocPrestacao = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio.ToString();
            info.Id.cPaisPrestacao = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.CodigoPais;

            //Prestador
            info.prest = new prest();
            // The prestador CNPJ comes from the declaration, while envioLote.CNPJ above came from
            // the lot header; names, address and contact come from ComplementoLote.
            info.prest.CNPJ = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Prestador.CpfCnpj.Item;
            info.prest.xNome = envio.ComplementoLote.DadosPrestador.RazaoSocial;
            info.prest.xFant = envio.ComplementoLote.DadosPrestador.NomeFantasia;
            info.prest.IM = envio.ComplementoLote.DadosPrestador.IdentificacaoPrestador.InscricaoMunicipal;
            // Without a Contato the field is assigned its own current value, so it stays unset.
            info.prest.xEmail = (envio.ComplementoLote.DadosPrestador.Contato != null ? envio.ComplementoLote.DadosPrestador.Contato.Email : info.prest.xEmail);
            info.prest.xSite = "";
            info.prest.end = new end();

            info.prest.end.xLgr = envio.ComplementoLote.DadosPrestador.Endereco.Endereco;
            info.prest.end.nro = envio.ComplementoLote.DadosPrestador.Endereco.Numero;
            info.prest.end.xCpl = envio.ComplementoLote.DadosPrestador.Endereco.Complemento;
            info.prest.end.xBairro = envio.ComplementoLote.DadosPrestador.Endereco.Bairro;
            info.prest.end.cMun = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio.ToString();
            info.prest.end.xMun = envio.ComplementoLote.NomeMunicipioPrestador;
            string uf = envio.ComplementoLote.DadosPrestador.Endereco.Uf;
            // An empty UF, or one that is no TUf member name (compared case-insensitively after
            // trimming), falls back to TUf.Item instead of failing; the tomador and the
            // intermediary use the same pattern.
            if (string.IsNullOrEmpty(uf))
            {
                info.prest.end.UF = TUf.Item;
            }
            else
            {
                try
                {
                    info.prest.end.UF = (TUf)Enum.Parse(typeof(TUf), uf.Trim(), true);
                }
                catch
                {
                    info.prest.end.UF = TUf.Item;
                }
            }




            info.prest.end.CEP = envio.ComplementoLote.DadosPrestador.Endereco.Cep;

            // A CodigoPais of zero is treated as absent and replaced by 1058, and the country name
            // is filled in only for 1058.
            if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoPais != 0)
                info.prest.end.cPais = envio.ComplementoLote.DadosPrestador.Endereco.CodigoPais.ToString();
            else
            {
                info.prest.end.cPais = "1058";// 1058 - Brasil
            }

            if (info.prest.end.cPais.Equals("1058"))
                info.prest.end.xPais = "Brasil";// 1058 - Brasil

            // The phone follows the same rule as the e-mail: without a Contato the field stays
            // unset.
            info.prest.fone = (envio.ComplementoLote.DadosPrestador.Contato != null ? envio.ComplementoLote.DadosPrestador.Contato.Telefone : info.prest.fone);

            //1 - Simples Nacional 3 - Regime Normal
            if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                info.prest.regimeTrib = "1";
            else
                info.prest.regimeTrib = "3";

            //tomador
            info.TomS = new TomS();
            TomS TomDest = info.TomS;
            tcDadosTomador TomOrig = declaracaoOrig.Tomador;
            
            // The identification is optional: without it the tomador has no document and no IM,
            // while the name and address below are still copied.
            if (TomOrig.IdentificacaoTomador != null)
            {

                if (TomOrig.IdentificacaoTomador.CpfCnpj != null)
                {

                    // Only Cnpj maps to CNPJ; every other choice value of the host type maps to
                    // CPF.
                    TomDest.ItemElementName = TomOrig.IdentificacaoTomador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_infisc_gif_rtc.ItemChoiceType.CNPJ : nfse_infisc_gif_rtc.ItemChoiceType.CPF;
                    
                    Log.WriteLine(TomOrig.IdentificacaoTomador.CpfCnpj.ItemElementName.ToString());


                    // The document text is copied unchanged; for a tomador abroad it is replaced
                    // by zeros further down.
                    TomDest.Item = TomOrig.IdentificacaoTomador.CpfCnpj.Item;
                   
                }
                // IM is assigned even when CpfCnpj is null.
                TomDest.IM = TomOrig.IdentificacaoTomador.InscricaoMunicipal;
            }

            // TomOrig itself is dereferenced without a check, so the declaration must carry a
            // Tomador.
            TomDest.xNome = TomOrig.RazaoSocial;

            if (TomOrig.Endereco != null)
            {
                TomDest.ender = new ender();
                TomDest.ender.xLgr = TomOrig.Endereco.Endereco;
                TomDest.ender.nro = TomOrig.Endereco.Numero;
                TomDest.ender.xCpl = TomOrig.Endereco.Complemento;
                TomDest.ender.xBairro = TomOrig.Endereco.Bairro;
                TomDest.ender.cMun = TomOrig.Endereco.CodigoMunicipio.ToString();
                // The tomador's city name comes from the first ComplementoRps entry.
                TomDest.ender.xMun = envio.ComplementoRps[0].NomeMunicipioTomador;
                
                string ufTom = TomOrig.Endereco.Uf;
                if (string.IsNullOrEmpty(ufTom))
                {
                    TomDest.ender.UF = TUf.Item;
                }
                else
                {
                    try
                    {
                        TomDest.ender.UF = (TUf)Enum.Parse(typeof(TUf), ufTom.Trim(), true);
                    }
                    catch
                    {
                        TomDest.ender.UF = TUf.Item;
                    }
                }

                // "Trata Exterior"
                // Se Endereço Exterior - xMun="EXTERIOR", cMun=9999999, UF=EX, cPais="Código do País",
                // xPais="Nome do País", xEndPost= CEP/ZIP do País, xCidade="Cidade no Exterior",
                // xLgr= Logradouro do Exterior, nro="Número do Exterior"

                if (TomDest.ender.UF.Equals(TUf.EX))
                {
                    // A tomador in UF EX is sent with a zero document, a zero city code and an
                    // empty city name. Its country name is looked up in the RPS complements under
                    // 'NomePais' for this RPS number, serie and type.
                    Log.WriteLine("IDENTIFICADO QUE O TOMADOR É EXTRANGEIRO");
                    Log.WriteLine("Será enviado os campos 'CPF' e 'cMun' zerados, e o campo 'xPais' com o nome do País conforme layout da Prefeitura determina.");
                    TomDest.Item = "00000000000";             // usa 0 pq a Pref. nao aceita 99
                    TomDest.ender.xPais = FunGenericas.BuscaCampoComplementoRps(envio, "NomePais", rpsOrig.IdentificacaoRps.Numero, rpsOrig.IdentificacaoRps.Serie, rpsOrig.IdentificacaoRps.Tipo);
                    TomDest.ender.cMun = "0000000";
                    TomDest.ender.xMun = "";
                }

                // UFSpecified is set after the exterior branch, so UF is serialized whenever an
                // address exists, including the TUf.Item fallback.
                TomDest.ender.UFSpecified = true;


                // CEP is copied only when present, and stays unset otherwise.
                if (TomOrig.Endereco.Cep != null)
                    TomDest.ender.CEP = TomOrig.Endereco.Cep;

                //tratar cPais
                if (TomOrig.Endereco.CodigoPais != 0)
                    TomDest.ender.cPais = TomOrig.Endereco.CodigoPais.ToString();
                else
                {
                    TomDest.ender.cPais = "1058";
                }

                // The order matters for foreign tomadores. The xPais taken from NomePais above
                // survives only when CodigoPais is non-zero and not 1058; a zero CodigoPais
                // becomes 1058 and xPais is overwritten with 'Brasil'.
                if (TomDest.ender.cPais == "1058")
                    TomDest.ender.xPais = "Brasil";

            }

            // IE comes from the first ComplementoRps entry and is set even when the tomador has no
            // address; IM is assigned again, with the same value as inside the identification
            // block.
            TomDest.IE = envio.ComplementoRps[0].InscricaoEstadualTomador;
            if (TomOrig.IdentificacaoTomador != null)
                TomDest.IM = TomOrig.IdentificacaoTomador.InscricaoMunicipal;

            // Phone and e-mail are copied only when a Contato exists.
            if (TomOrig.Contato != null)
            {
                TomDest.fone = TomOrig.Contato.Telefone;
                TomDest.xEmail = TomOrig.Contato.Email;
            }

            // The note number is set to the RPS number.
            info.Id.nNFSe = numeroRps.ToString();

            //intermediario
            info.intermediario = new intermediario();
            intermediario intermediarioDest = info.intermediario;
            tcDadosIntermediario intermOrig = declaracaoOrig.Intermediario;

            
            // The intermediary block is kept only when the declaration names an intermediary with
            // a CPF or CNPJ; otherwise info.intermediario is set to null so the serializer leaves
            // it out.
            if (intermOrig != null && intermOrig.IdentificacaoIntermediario != null && intermOrig.IdentificacaoIntermediario.CpfCnpj != null)
            {
                intermediarioDest.ItemElementName = intermOrig.IdentificacaoIntermediario.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? ItemChoiceType1.CNPJ : ItemChoiceType1.CPF;
                intermediarioDest.Item = intermOrig.IdentificacaoIntermediario.CpfCnpj.Item;
            
            }
            else
            {

                info.intermediario = null;
            }

            string ufIn = envio.ComplementoLote.DadosPrestador.Endereco.Uf;
            if (string.IsNullOrEmpty(ufIn))
            {
                intermediarioDest.UF = TUf.Item;
            }
            else
            {
                try
                {
                    intermediarioDest.UF = (TUf)Enum.Parse(typeof(TUf), ufIn.Trim(), true);
                }
                catch
                {
                    intermediarioDest.UF = TUf.Item;
                }
            }


            //*** cLocIncid  suposto campo faltante na NFSe ***
            // infAdicLT always carries the provider's city code, not the service city.
            info.infAdicLT = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio.ToString();

            #region Novos Campos Fevereiro de 2023

            // This notice is appended as a second additional-information line only for Simples
            // Nacional optants whose observation fits in 256 characters; longer observations and
            // empty ones never get it.
            string optanteMEEPP = " Documento emitido por ME ou EPP optante pelo Simples NacionaI.";

            string observacoes = "";
            // Observations come only from the first ComplementoRps entry; a missing entry or null
            // text leaves infAdic unset.
            if (envio.ComplementoRps != null && envio.ComplementoRps.Length > 0
                && envio.ComplementoRps[0] != null && envio.ComplementoRps[0].Observacao != null)
            {
                observacoes = envio.ComplementoRps[0].Observacao;
            }

            if (!string.IsNullOrEmpty(observacoes))
            {
                // Texts over 256 characters are cut into 256-character slices, at most 999 of
                // them. For 600 characters, nCont is 2 plus 1 for the remainder of 88, giving
                // three slices of 256, 256 and 88.
                if (observacoes.Length > 256)
                {
                    int nResto = observacoes.Length % 256;
                    int nCont = observacoes.Length / 256;
                    if (nResto != 0)
                        nCont += 1;

                    // With the cap, the last slice takes everything from 998 * 256 onward, so a
                    // text over 999 * 256 characters makes that slice longer than 256.
                    if (nCont > 999)
                        nCont = 999;

                    info.infAdic = new string[nCont];
                    string observ = "";

                    // nCont becomes the last index, so the loop runs over 0..nCont inclusive and
                    // the i == nCont branch takes the remainder.
                    nCont -= 1;

                    for (int i = 0; i <= nCont; i++)
                    {
                        observ = "";
                        // verifica se é o último
                        if (i == nCont)
                            observ = observacoes.Substring(i * 256, observacoes.Length - (i * 256));
                        else
                            observ = observacoes.Substring(i * 256, 256);

                        info.infAdic[i] = observ;
                    }

                }
                else
                {
                    // Observations of up to 256 characters give one entry, or two for a Simples
                    // Nacional optant: the text and the fixed notice, which starts with a space.
                    if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                    {
                        info.infAdic = new string[2];
                        info.infAdic[0] = observacoes;
                        info.infAdic[1] = optanteMEEPP;
                    }
                    else
                    {
                        info.infAdic = new string[1];
                        info.infAdic[0] = observacoes;
                    }

                }
            }//if (!string.IsNullOrEmpty(observacoes))
            #endregion

            #endregion
            
            //Pegando Valores da nota
            tcValoresDeclaracaoServico valoresServicosOrigem = servicoOrig.Valores;

            //Chamar Função que retorna a quantidade de serviços cadastrados na nota
            int qtdServicosPorNota = quantidadeServicos(envio, rpsOrig.IdentificacaoRps.Numero);

            //Alteraçao para acomodar itens da nota fiscal
            info.det = new det[qtdServicosPorNota];

            // itemNota indexes only the matching service lines, while i walks all of
            // ComplementoServicos. quantidadeServicos uses the same number comparison to size
            // info.det, so the two must stay in step; otherwise an index falls outside the array
            // or slots stay null.
            int itemNota = 0;
            for (int i = 0; i < envio.ComplementoServicos.Length; i++)
            {
                // Só as linhas de complemento deste RPS viram itens da nota
                if (!envio.ComplementoServicos[i].IdentificacaoRps.Numero.Equals(rpsOrig.IdentificacaoRps.Numero))
                    continue;

                info.det[itemNota] = new det();
                // The post-increment hands the current slot to info_det and moves itemNota on to
                // the next one.
                det info_det = info.det[itemNota++];

                info_det.serv = new serv();
                serv pDetServ = info_det.serv;

                // nItem is the SeqServico of the complement, not the position in info.det.
                info_det.nItem = envio.ComplementoServicos[i].SeqServico;
                // Dots are removed from the municipal code, so '1.07' becomes '107'.
                pDetServ.cServ = envio.ComplementoServicos[i].Servico.CodigoTributacaoMunicipio.Replace(".", "");     // '1.07'

                //Item da Lista de Serviço é preenchido no ComplementoServico
                if (envio.ComplementoServicos[i].Servico.ItemListaServico != null
                 && !envio.ComplementoServicos[i].Servico.ItemListaServico.Trim().Equals("0"))
                    pDetServ.cLCServ = envio.ComplementoServicos[i].Servico.ItemListaServico.Replace(".", "");  // 0107 campo vem da tabela do governo e como nãos consegui inserir o ponto, retirei ele

                // The description is the Discriminacao of the complement line, not the
                // declaration's.
                pDetServ.xServ = envio.ComplementoServicos[i].Servico.Discriminacao;

                //**********************
                // Campos novos 300124
                pDetServ.localTributacao = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio.ToString();
                pDetServ.localVerifResServ = "1";//1=neste município, 2=em outro município.

                // Each item is sent as one unit, so vUnit carries the whole value of the line.
                pDetServ.uTrib = "UN";
                pDetServ.qTrib = "1"; //quantidade tributada

                // ValorServicos deverá ser subtraído do Desconto incondicionado
                // Deverá Ser o Valor Total dos servicos antes do desconto
                pDetServ.vUnit = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorServicos + envio.ComplementoServicos[i].Servico.Valores.DescontoIncondicionado);
                // vUnit above is ValorServicos plus the unconditional discount, and vServ is
                // ValorServicos alone: ValorServicos 90.00 with DescontoIncondicionado 10.00 gives
                // vUnit 100.00, vServ 90.00 and vDesc 10.00.
                decimal valorTotalServico = envio.ComplementoServicos[i].Servico.Valores.ValorServicos;

                pDetServ.vServ = FormataValor(valorTotalServico);
                pDetServ.vDesc = FormataValor(envio.ComplementoServicos[i].Servico.Valores.DescontoIncondicionado);

                // The CST comes from the declaration's service, so every item of the note gets the
                // same code.
                string valCstPasepCofins = servicoOrig.CST;
                if (!string.IsNullOrEmpty(valCstPasepCofins))
                {
                    valCstPasepCofins = valCstPasepCofins.Trim();
                    // A one-digit code is padded so that '1' parses as Item01; a value that names
                    // no TSTipoCST member throws.
                    if (valCstPasepCofins.Length == 1)
                        valCstPasepCofins = "0" + valCstPasepCofins;   // enum "Item08" etc.

                    pDetServ.CSTPisCofins =
                        (TSTipoCST)Enum.Parse(typeof(TSTipoCST), "Item" + valCstPasepCofins, ignoreCase: true);

                    // The Specified flag is set only after a successful parse, so an empty CST
                    // leaves the element out.
                    pDetServ.CSTPisCofinsSpecified = true;
                }
                // ValidaCampotpRetPisCofins has already ensured this is non-empty; '5' parses as
                // Item5 and must name a TSTipoRetPISCofins member.
                string valRetPasepCofins = servicoOrig.tpRetPisCofins;

                if (!string.IsNullOrEmpty(valRetPasepCofins))
                {
                    valRetPasepCofins = valRetPasepCofins.Trim();

                    // "Item5" -> 5,como vem string "5", usamos "Item5"
                    pDetServ.tpRetPisCofins =
                        (TSTipoRetPISCofins)Enum.Parse(typeof(TSTipoRetPISCofins), "Item" + valRetPasepCofins, ignoreCase: true);

                    pDetServ.tpRetPisCofinsSpecified = true;
                }

                // Acerta NBS
                servicoOrig.CodigoNbs = servicoOrig.CodigoNbs.Replace(".", "");
                // The dots were stripped in place on servicoOrig, so the source declaration itself
                // changes; a null CodigoNbs makes the Replace throw.
                pDetServ.cNBS = servicoOrig.CodigoNbs;

                // Both bases are the complement line's ValorServicos; ocBaseCalculo also serves
                // INSS, IR, CSLL and PIS/COFINS below.
                decimal ocBaseCalculo = envio.ComplementoServicos[i].Servico.Valores.ValorServicos;
                decimal ocBaseCalculoIss = envio.ComplementoServicos[i].Servico.Valores.ValorServicos;

                // IssRetido is read from the declaration, so it applies to every item. Retained
                // ISS fills the ISSST group, and otherwise the item's own ISS fields are filled;
                // for Simples Nacional optants rate, value and base are sent as 0.00 in both
                // cases.
                if (servicoOrig.IssRetido == 1)
                {

                    //Utilizado quando ISS retido pelo Tomador ou Terceiro:
                    info_det.ISSST = new ISSST();
                  
                    if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                    {
                        info_det.ISSST.pISSST = FormataValor( 0);
                        info_det.ISSST.vISSST = FormataValor(0);
                        info_det.ISSST.vBCST = FormataValor(0);
                    }
                    else
                    {
                        // The retained-ISS rate and value come from the complement line, and the
                        // base is that line's ValorServicos.
                        info_det.ISSST.pISSST = FormataValor(envio.ComplementoServicos[i].Servico.Valores.Aliquota);
                        info_det.ISSST.vISSST = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorIss);
                        info_det.ISSST.vBCST = FormataValor(ocBaseCalculoIss);
                    }
                }
                else
                {
                    //Utilizado quando ISS devido
                    if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                    {
                        pDetServ.vBCISS = FormataValor(0);
                        pDetServ.pISS = FormataValor(0);
                        pDetServ.vISS = FormataValor(0);
                    }
                    else
                    {
                        pDetServ.vBCISS = FormataValor(ocBaseCalculoIss);
                        pDetServ.pISS = FormataValor(envio.ComplementoServicos[i].Servico.Valores.Aliquota);
                        pDetServ.vISS = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorIss);
                    }

                }


                if (info_det.IBSCBS == null)
                    info_det.IBSCBS = new TCRTCInfoIBSCBS();
                //fim tratamento de nulos

                tcIBSCBS servIBSCBS =
                    envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.IBSCBS;

                // finNFSe
                string finNFSe = servIBSCBS.finNFSe;
                // The IBS/CBS data come from the first RPS's declaration, so every item repeats
                // the same values. For each coded field a leading 'Item' is stripped before it is
                // added back, so both '1' and 'Item1' parse to Item1.
                if (!string.IsNullOrEmpty(finNFSe))
                {
                    finNFSe = finNFSe.Trim();
                    if (finNFSe.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) finNFSe = finNFSe.Substring(4);
                    info_det.IBSCBS.finNFSe =
                        (TSRTCFinNFSe)Enum.Parse(typeof(TSRTCFinNFSe), "Item" + finNFSe, ignoreCase: true);
                }

                // indFinal
                string indFinal = servIBSCBS.indFinal;
                if (!string.IsNullOrEmpty(indFinal))
                {
                    indFinal = indFinal.Trim();
                    if (indFinal.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) indFinal = indFinal.Substring(4);
                    info_det.IBSCBS.indFinal =
                        (TSRTCIndFinal)Enum.Parse(typeof(TSRTCIndFinal), "Item" + indFinal, ignoreCase: true);
                }

                // cIndOP
                info_det.IBSCBS.cIndOp = servIBSCBS.cIndOp;

                // tpOPer (opcional)
                string tpOper = servIBSCBS.tpOper;
                if (!string.IsNullOrEmpty(tpOper))
                {
                    tpOper = tpOper.Trim();
                    if (tpOper.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) tpOper = tpOper.Substring(4);
                    info_det.IBSCBS.tpOper =
                        (TSRTCTpOper)Enum.Parse(typeof(TSRTCTpOper), "Item" + tpOper, ignoreCase: true);
                    // The Specified flag tells XmlSerializer to write the optional tpOper; without
                    // it the element is left out even when a value is set.
                    info_det.IBSCBS.tpOperSpecified = true;
                }

                // gRefNFSe (xs:list -> array)
                List<string> refNfse = null;
                if (servIBSCBS.gRefNFSe != null)
                {
                    refNfse = servIBSCBS.gRefNFSe.refNFSe;
                    // A gRefNFSe group whose list is null is sent as an empty array rather than
                    // left out.
                    info_det.IBSCBS.gRefNFSe = refNfse == null ? new string[0] : refNfse.ToArray();
                }

                // tpEnteGov (opcional)
                string tpEnteGov = servIBSCBS.tpEnteGov;
                // tpEnteGov gets the same normalization and also sets its Specified flag; indDest
                // below has no such flag.
                if (!string.IsNullOrEmpty(tpEnteGov))
                {
                    tpEnteGov = tpEnteGov.Trim();
                    if (tpEnteGov.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) tpEnteGov = tpEnteGov.Substring(4);
                    info_det.IBSCBS.tpEnteGov =
                        (TSRTCTpEnteGov)Enum.Parse(typeof(TSRTCTpEnteGov), "Item" + tpEnteGov, ignoreCase: true);
                    info_det.IBSCBS.tpEnteGovSpecified = true;
                }

                // indDest (opcional)
                string indDest = servIBSCBS.indDest;
                if (!string.IsNullOrEmpty(indDest))
                {
                    indDest = indDest.Trim();
                    if (indDest.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) indDest = indDest.Substring(4);
                    info_det.IBSCBS.indDest =
                        (TSRTCIndDest)Enum.Parse(typeof(TSRTCIndDest), "Item" + indDest, ignoreCase: true);
                }

                // dest (opcional) - TCInfoDest é CHOICE
                tcDest destOrig = servIBSCBS.dest;
                // The destination block is built only when the source has one. Its
                // CPF/CNPJ/idEstrangeiro/cNaoNIF choice is matched by enum member name, so the two
                // choice enums must use the same names.
                if (destOrig != null)
                {
                    info_det.IBSCBS.dest = new TCRTCInfoDest();
                    info_det.IBSCBS.dest.email = destOrig.email;
                    info_det.IBSCBS.dest.fone = destOrig.fone;
                    info_det.IBSCBS.dest.xNome = destOrig.xNome;

                    // CHOICE: CPF|CNPJ|idEstrangeiro|cNaoNIF
                    var destVal = destOrig.Item; // objeto string (da origem)
                    // choice holds the enum member name, for example 'CNPJ', which is then parsed
                    // case-insensitively into the destination enum.
                    string choice = destOrig.ItemElementName.ToString(); // CPF/CNPJ/idEstrangeiro/cNaoNIF

                    info_det.IBSCBS.dest.ItemElementName = (ItemChoiceType2)Enum.Parse(
                        typeof(ItemChoiceType2), choice, ignoreCase: true);

                    if (destVal != null)
                    {
                        // cNaoNIF carries a coded reason. It is parsed first as given ('Item1')
                        // and then with the prefix added ('1'); a value matching neither form
                        // throws from the second Parse.
                        if (string.Equals(choice, "cNaoNIF", StringComparison.OrdinalIgnoreCase))
                        {
                            // Enum do código pode ser Item0..Item3
                            string raw = destVal.ToString().Trim(); // "0".."3" ou "Item0"
                            object enumValue;
                            try
                            {
                                enumValue = Enum.Parse(typeof(TSCodNaoNIF), raw, ignoreCase: true);
                            }
                            catch
                            {
                                // se veio só "0": tenta montar ItemX
                                enumValue = Enum.Parse(typeof(TSCodNaoNIF), "Item" + raw, ignoreCase: true);
                            }
                            info_det.IBSCBS.dest.Item = enumValue;
                        }
                        else
                        {
                            // CPF (TSCpf) ou CNPJ (TSCnpj) ou idEstrangeiro (TSDocIdentificacaoSemNIF)
                            info_det.IBSCBS.dest.Item = destVal.ToString();
                        }
                    }

                    // end (opcional)
                    if (destOrig.end != null)
                    {
                        // The street fields are copied first; the nested choice below decides
                        // which address variant is attached.
                        info_det.IBSCBS.dest.end = new TCEndereco();
                        info_det.IBSCBS.dest.end.xLgr = destOrig.end.xLgr;
                        info_det.IBSCBS.dest.end.nro = destOrig.end.nro;
                        info_det.IBSCBS.dest.end.xCpl = destOrig.end.xCpl;
                        info_det.IBSCBS.dest.end.xBairro = destOrig.end.xBairro;

                        // CHOICE: endNac | endExt
                        var endVal = destOrig.end.Item;
                        // The address choice is copied by runtime type. An external address keeps
                        // country, postal code, city and region, a national one keeps city code
                        // and CEP, and any other object leaves Item null.
                        if (endVal is tcEndExt)
                        {
                            var endExtIn = (tcEndExt)endVal;
                            var endExtOut = new TCEnderExt();
                            endExtOut.cPais = endExtIn.cPais;
                            endExtOut.cEndPost = endExtIn.cEndPost;
                            endExtOut.xCidade = endExtIn.xCidade;
                            endExtOut.xEstProvReg = endExtIn.xEstProvReg;
                            info_det.IBSCBS.dest.end.Item = endExtOut;
                        }
                        else if (endVal is tcEndNac)
                        {
                            var endNacIn = (tcEndNac)endVal;
                            var endNacOut = new TCEnderNac();
                            endNacOut.cMun = endNacIn.cMun;
                            endNacOut.CEP = endNacIn.CEP;
                            info_det.IBSCBS.dest.end.Item = endNacOut;
                        }
                        else
                        {
                            // sem endereço reconhecido
                            info_det.IBSCBS.dest.end.Item = null;
                        }
                    }
                }

                // valores (opcional)
                if (servIBSCBS.valores != null &&
                    servIBSCBS.valores.trib != null &&
                    servIBSCBS.valores.trib.gIBSCBS != null)
                {
                    // This values group is created only when trib.gIBSCBS exists in the source.
                    // The gReeRepRes documents further down are attached to it, so without this
                    // group they are dropped.
                    info_det.IBSCBS.valores = new TCRTCInfoValoresIBSCBS();
                    info_det.IBSCBS.valores.trib = new TCRTCInfoTributosIBSCBS();
                    info_det.IBSCBS.valores.trib.gIBSCBS = new TCRTCInfoTributosSitClas();

                    // CST and cClassTrib are copied as text without any check.
                    info_det.IBSCBS.valores.trib.gIBSCBS.CST = servIBSCBS.valores.trib.gIBSCBS.CST;
                    info_det.IBSCBS.valores.trib.gIBSCBS.cClassTrib = servIBSCBS.valores.trib.gIBSCBS.cClassTrib;

                    // cCredPres is copied only when non-empty, and the destination field stays
                    // unset otherwise.
                    string cCredPres = servIBSCBS.valores.trib.gIBSCBS.cCredPres;
                    if (!string.IsNullOrEmpty(cCredPres))
                        info_det.IBSCBS.valores.trib.gIBSCBS.cCredPres = cCredPres;

                    // gTribRegular (opcional)
                    if (servIBSCBS.valores.trib.gIBSCBS.gTribRegular != null)
                    {
                        info_det.IBSCBS.valores.trib.gIBSCBS.gTribRegular = new TCRTCInfoTributosTribRegular();
                        // The regular-taxation group is copied only when the source has one.
                        info_det.IBSCBS.valores.trib.gIBSCBS.gTribRegular.CSTReg = servIBSCBS.valores.trib.gIBSCBS.gTribRegular.CSTReg;
                        info_det.IBSCBS.valores.trib.gIBSCBS.gTribRegular.cClassTribReg = servIBSCBS.valores.trib.gIBSCBS.gTribRegular.cClassTribReg;
                    }

                    // gDif (opcional)
                    tcGDif gdifIn = servIBSCBS.valores.trib.gIBSCBS.gDif;
                    if (gdifIn != null)
                    {
                        info_det.IBSCBS.valores.trib.gIBSCBS.gDif = new TCRTCInfoTributosDif();

                        // Aqui SEMPRE percentuais
                        string pDifCBS = gdifIn.pDifCBS.ToString();
                        // These percentages are turned into text with the current culture and
                        // commas are switched to dots, so 2,5 becomes 2.5; no fixed number of
                        // decimals is applied.
                        string pDifMun = gdifIn.pDifMun.ToString();
                        string pDifUF = gdifIn.pDifUF.ToString();

                        if (!string.IsNullOrEmpty(pDifCBS))
                            info_det.IBSCBS.valores.trib.gIBSCBS.gDif.pDifCBS = pDifCBS.Replace(",", ".");

                        if (!string.IsNullOrEmpty(pDifMun))
                            info_det.IBSCBS.valores.trib.gIBSCBS.gDif.pDifMun = pDifMun.Replace(",", ".");

                        if (!string.IsNullOrEmpty(pDifUF))
                            info_det.IBSCBS.valores.trib.gIBSCBS.gDif.pDifUF = pDifUF.Replace(",", ".");
                    }
                }

                // gReeRepRes (opcional) - TCRTCListaDoc é CHOICE
                tcGReeRepRes greeOrig =
                    (declaracaoOrig != null && declaracaoOrig.IBSCBS != null && declaracaoOrig.IBSCBS.valores != null)
                        ? declaracaoOrig.IBSCBS.valores.gReeRepRes
                        : null;

                // The reimbursement documents are read from the declaration's IBSCBS.valores,
                // guarded against null at each level, and converted one by one into docsOut.
                if (greeOrig != null && greeOrig.documentos != null && greeOrig.documentos.Count > 0)
                {
                    var docsIn = greeOrig.documentos;
                    // docsOut keeps the source order and length; a null source entry becomes an
                    // empty TCRTCListaDoc.
                    var docsOut = new TCRTCListaDoc[docsIn.Count];

                    for (int k = 0; k < docsIn.Count; k++)
                    {
                        tcDocumentos docIn = docsIn[k];
                        var docOut = new TCRTCListaDoc();

                        // CHOICE do documento
                        if (docIn != null && docIn.ItemElementName == tcDocumentosChoiceType.Item_DFe)
                        {
                            // Each choice casts Item to the type its element name implies, so a
                            // mismatch between ItemElementName and the object's type throws
                            // InvalidCastException.
                            var expIn = (tcDFeNacional)docIn.Item;
                            var exp = new TCRTCListaDocDFe();

                            if (expIn != null && !string.IsNullOrEmpty(expIn.tipoChaveDFe))
                            {
                                // tipoChaveDFe is trimmed and prefixed with 'Item', so '1' parses
                                // as Item1.
                                exp.tipoChaveDFe =
                                    (TSRTCTipoChaveDFe)Enum.Parse(typeof(TSRTCTipoChaveDFe), "Item" + expIn.tipoChaveDFe.Trim(), ignoreCase: true);
                            }

                            if (expIn != null)
                            {
                                exp.xTipoChaveDFe = expIn.xTipoChaveDFe;
                                exp.chaveDFe = expIn.chaveDFe;
                            }

                            docOut.Item = exp;
                        }
                        else if (docIn != null && docIn.ItemElementName == tcDocumentosChoiceType.Item1)
                        {
                            var fiscalIn = (tcDocFiscalOutro)docIn.Item;
                            var fiscal = new TCRTCListaDocFiscalOutro();

                            if (fiscalIn != null)
                            {
                                fiscal.cMunDocFiscal = fiscalIn.cMunDocFiscal;
                                fiscal.nDocFiscal = fiscalIn.nDocFiscal;
                                fiscal.xDocFiscal = fiscalIn.xDocFiscal;
                            }

                            docOut.Item = fiscal;
                        }
                        else if (docIn != null && docIn.ItemElementName == tcDocumentosChoiceType.Item2)
                        {
                            var outroIn = (tcDocOutro)docIn.Item;
                            var outro = new TCRTCListaDocOutro();

                            if (outroIn != null)
                            {
                                outro.nDoc = outroIn.nDoc;
                                outro.xDoc = outroIn.xDoc;
                            }

                            docOut.Item = outro;
                        }

                        // fornecedor (opcional)
                        if (docIn != null && docIn.fornec != null)
                        {
                            var fornOut = new TCRTCListaDocFornec();
                            fornOut.xNome = docIn.fornec.xNome;

                            // CPF | CNPJ | idEstrangeiro | cNaoNIF (dependendo do tipo do fornec)
                            string choiceName = docIn.fornec.ItemElementName.ToString();
                            // The supplier's document kind is matched by enum member name, as for
                            // the destination above. A cNaoNIF reason is parsed with or without
                            // the 'Item' prefix, and the other kinds are copied as text.
                            fornOut.ItemElementName = (ItemChoiceType3)Enum.Parse(
                                typeof(ItemChoiceType3), choiceName, ignoreCase: true);

                            if (docIn.fornec.ItemElementName == tcTipoDocumentoIdentificacao.cNaoNIF)
                            {
                                // mesmo padrão do dest: "0..3" / "Item0..Item3"
                                string raw = docIn.fornec.Item;
                                if (!string.IsNullOrEmpty(raw))
                                {
                                    object enumValue;
                                    try
                                    {
                                        enumValue = Enum.Parse(typeof(TSCodNaoNIF), raw, ignoreCase: true);
                                    }
                                    catch
                                    {
                                        enumValue = Enum.Parse(typeof(TSCodNaoNIF), "Item" + raw, ignoreCase: true);
                                    }
                                    fornOut.Item = enumValue;
                                }
                            }
                            else
                            {
                                // CPF/CNPJ/idEstrangeiro são string
                                fornOut.Item = docIn.fornec.Item;
                            }

                            docOut.fornec = fornOut;
                        }

                        // campos da lista
                        if (docIn != null)
                        {
                            // Dates and the free-text type are copied as they are; the coded type
                            // accepts '2' or 'Item2' alike.
                            docOut.dtEmiDoc = docIn.dtEmiDoc;
                            docOut.dtCompDoc = docIn.dtCompDoc;
                            docOut.xTpReeRepRes = docIn.xTpReeRepRes;

                            // tpReeRepRes opcional: "Item1"/"Item2"/"Item3" -> Enum Item1..Item3
                            if (!string.IsNullOrEmpty(docIn.tpReeRepRes))
                            {
                                string t = docIn.tpReeRepRes.Trim();
                                if (t.StartsWith("Item", StringComparison.OrdinalIgnoreCase)) t = t.Substring(4); // remove "Item"
                                docOut.tpReeRepRes =
                                    (TSRTCTpReeRepRes)Enum.Parse(typeof(TSRTCTpReeRepRes), "Item" + t, ignoreCase: true);
                            }

                            // vlrReeRepRes é decimal na origem e string no destino; InvariantCulture força o ponto decimal
                            docOut.vlrReeRepRes = docIn.vlrReeRepRes.ToString(CultureInfo.InvariantCulture);
                        }

                        docsOut[k] = docOut;
                    }

                    // docsOut is attached only if the values group was created above; otherwise
                    // the converted documents are discarded.
                    if (info_det.IBSCBS.valores != null)
                        info_det.IBSCBS.valores.gReeRepRes = docsOut;
                }

                // The INSS rate is derived as value over base: ValorInss 30.00 on ValorServicos
                // 1000.00 gives 30 * 100 / 1000 = 3.00. A zero base with a positive withholding
                // raises DivideByZeroException.
                if (envio.ComplementoServicos[i].Servico.Valores.ValorInss > 0)
                {
                    pDetServ.vBCINSS = FormataValor(ocBaseCalculo);
                    decimal percentualInss = ((envio.ComplementoServicos[i].Servico.Valores.ValorInss * 100) / ocBaseCalculo);
                    pDetServ.pRetINSS = FormataValor(percentualInss);
                    pDetServ.vRetINSS = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorInss);
                }

                if (envio.ComplementoServicos[i].Servico.Valores.ValorIr > 0)
                {
                    pDetServ.vBCRetIR = FormataValor(ocBaseCalculo);
                    // The IR rate follows the same value-over-base rule: 15.00 on 1000.00 gives
                    // 1.50.
                    decimal percentualIr = (envio.ComplementoServicos[i].Servico.Valores.ValorIr * 100) / ocBaseCalculo;
                    pDetServ.pRetIR = FormataValor(percentualIr);
                    pDetServ.vRetIR = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorIr);
                }

                //Pis/Cofins retido 
                if (DeveReterPisCofins(declaracaoOrig))
                {
                    // Retained PIS/COFINS use the host's own rates and values rather than a
                    // derived percentage.
                    pDetServ.vBCCOFINS = FormataValor(ocBaseCalculo);
                    pDetServ.pRetCOFINS = FormataValor(envio.ComplementoServicos[i].Servico.Valores.AliquotaCofins);
                    pDetServ.vRetCOFINS = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorCofins);
                    pDetServ.vBCPISPASEP = FormataValor(ocBaseCalculo);
                    pDetServ.pRetPISPASEP = FormataValor(envio.ComplementoServicos[i].Servico.Valores.AliquotaPis);
                    pDetServ.vRetPISPASEP = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorPis);
                }
                else
                {
                    // When nothing is retained, all six fields are sent as a bare '0' rather than
                    // in FormataValor's 0.00 form.
                    pDetServ.vBCPISPASEP = "0";
                    pDetServ.pRetPISPASEP = "0";
                    pDetServ.vRetPISPASEP = "0";
                    pDetServ.vBCCOFINS = "0";
                    pDetServ.pRetCOFINS = "0";
                    pDetServ.vRetCOFINS = "0";
                }

                if (envio.ComplementoServicos[i].Servico.Valores.ValorCsll > 0)
                {
                    // CSLL gives 10.00 on 1000.00 = 1.00. As with INSS and IR, the group is left
                    // out when the value is zero.
                    decimal percentualCsll = (envio.ComplementoServicos[i].Servico.Valores.ValorCsll * 100) / ocBaseCalculo;
                    pDetServ.vBCCSLL = FormataValor(ocBaseCalculo);
                    pDetServ.pRetCSLL = FormataValor(percentualCsll);
                    pDetServ.vRetCSLL = FormataValor(envio.ComplementoServicos[i].Servico.Valores.ValorCsll);
                }

                // notaNacional
                info.notaNacional = new notaNacional();
                
                // notaNacional is recreated on each pass of the loop, so after the loop it holds
                // what the last matching service line set, including its cTribNac and cTribMun.
                info.notaNacional.chaveAcessoNacional = chaveAcessoNFSe;
                if (info.Id != null)
                    info.notaNacional.numero = info.Id.nNFSe;

                if (pDetServ != null)
                {
                    // cTribNac may be null, because cLCServ stays unset when the item had no list
                    // code or its code was '0'.
                    info.notaNacional.cTribNac = pDetServ.cLCServ;
                    info.notaNacional.cTribMun = pDetServ.cServ;
                }


                // The IBSCBS group of notaNacional is always created, even when no source data
                // exist.
                info.notaNacional.IBSCBS = new TCRTCIBSCBS();

                // Localidade de incidência (se existir no XML de origem)
                if (declaracaoOrig != null && declaracaoOrig.Servico != null)
                    info.notaNacional.IBSCBS.cLocalidadeIncid = declaracaoOrig.Servico.CodigoMunicipio.ToString();

                // The incidence city code comes from the declaration's service, while its name
                // comes from the prestador's complement.
                if (envio != null && envio.ComplementoLote != null)
                    info.notaNacional.IBSCBS.xLocalidadeIncid = envio.ComplementoLote.NomeMunicipioPrestador;

                // pRedutor (opcional)
                if (
                    declaracaoOrig != null && declaracaoOrig.IBSCBS != null
                    && declaracaoOrig.IBSCBS.valores != null && declaracaoOrig.IBSCBS.valores.trib != null
                    && declaracaoOrig.IBSCBS.valores.trib.gCompraGov != null && declaracaoOrig.IBSCBS.valores.trib.gCompraGov.pRedutor.HasValue)
                {
                    // pRedutor is a nullable decimal; its text uses the current culture with
                    // commas switched to dots.
                    info.notaNacional.IBSCBS.pRedutor = declaracaoOrig.IBSCBS.valores.trib.gCompraGov.pRedutor.ToString().Replace(",", ".");
                }

                // valores (obrigatório na classe -> sempre criar)
                info.notaNacional.IBSCBS.valores = new TCRTCValoresIBSCBS();

                // vBC
                if (declaracaoOrig != null && declaracaoOrig.Servico != null && declaracaoOrig.Servico.Valores != null)
                {
                    // vBC is the whole declaration's ValorServicos, not the current line's,
                    // written with whatever scale the decimal carries and with a dot as separator.
                    info.notaNacional.IBSCBS.valores.vBC = declaracaoOrig.Servico.Valores.ValorServicos.ToString().Replace(",", ".");
                }

                // vCalcReeRepRes (obrigatório) — fonte exata não existe no XML de origem
                info.notaNacional.IBSCBS.valores.vCalcReeRepRes = "0";

                
                // uf (cria quando houver gIBSUF; mapeia pIBSUF e redução se houver)
                // Preferência: pegar do complemento
                tcComplementoServico comp0 = null;
                // The per-service rates for the uf, mun, fed, gTribRegular and gTribCompraGov
                // groups come from the first ComplementoServicos entry, not from entry i.
                if (envio != null && envio.ComplementoServicos != null && envio.ComplementoServicos.Length > 0)
                    comp0 = envio.ComplementoServicos[0];

                tcDadosServico serv0 = null;
                if (comp0 != null) serv0 = comp0.Servico;

                tcIBSCBSServico ibscbs0 = null;
                if (serv0 != null) ibscbs0 = serv0.IBSCBS;

                tcGIBSCBSServico gIbsCbs0 = null;
                if (ibscbs0 != null) gIbsCbs0 = ibscbs0.gIBSCBS;

                if (gIbsCbs0 != null && gIbsCbs0.gIBSUF != null)
                {
                    info.notaNacional.IBSCBS.valores.uf = new TCRTCValoresIBSCBSUF();
                    // A missing percentage becomes 0, and InvariantCulture keeps a decimal point
                    // whatever the machine's culture.
                    info.notaNacional.IBSCBS.valores.uf.pIBSUF =
                        (gIbsCbs0.gIBSUF.pIBSUF ?? 0).ToString(CultureInfo.InvariantCulture);

                    if (gIbsCbs0.gIBSUF.gRed != null)
                    {
                        info.notaNacional.IBSCBS.valores.uf.pRedAliqUF =
                            (gIbsCbs0.gIBSUF.gRed.pRedAliq ?? 0).ToString(CultureInfo.InvariantCulture);
                        info.notaNacional.IBSCBS.valores.uf.pAliqEfetUF =
                            (gIbsCbs0.gIBSUF.gRed.pAliqEfet ?? 0).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        // Without a reduction group, both reduction fields are sent as 0.00.
                        info.notaNacional.IBSCBS.valores.uf.pRedAliqUF = "0.00";
                        info.notaNacional.IBSCBS.valores.uf.pAliqEfetUF = "0.00";
                    }
                }

                // mun (cria quando houver gIBSMun; mapeia pIBSMun e redução se houver)
                if (gIbsCbs0 != null && gIbsCbs0.gIBSMun != null)
                {
                    // The municipal group works like the state group: missing rates become 0, and
                    // a missing reduction gives 0.00 for both reduction fields.
                    info.notaNacional.IBSCBS.valores.mun = new TCRTCValoresIBSCBSMun();
                    info.notaNacional.IBSCBS.valores.mun.pIBSMun =
                        (gIbsCbs0.gIBSMun.pIBSMun ?? 0).ToString(CultureInfo.InvariantCulture);

                    if (gIbsCbs0.gIBSMun.gRed != null)
                    {
                        info.notaNacional.IBSCBS.valores.mun.pRedAliqMun =
                            (gIbsCbs0.gIBSMun.gRed.pRedAliq ?? 0).ToString(CultureInfo.InvariantCulture);
                        info.notaNacional.IBSCBS.valores.mun.pAliqEfetMun =
                            (gIbsCbs0.gIBSMun.gRed.pAliqEfet ?? 0).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        info.notaNacional.IBSCBS.valores.mun.pRedAliqMun = "0.00";
                        info.notaNacional.IBSCBS.valores.mun.pAliqEfetMun = "0.00";
                    }
                }
                // fed (cria quando houver gCBS)
                if (gIbsCbs0 != null && gIbsCbs0.gCBS != null)
                {
                    info.notaNacional.IBSCBS.valores.fed = new TCRTCValoresIBSCBSFed();
                    info.notaNacional.IBSCBS.valores.fed.pCBS =
                        (gIbsCbs0.gCBS.pCBS ?? 0).ToString(CultureInfo.InvariantCulture);

                    if (gIbsCbs0.gCBS.gRed != null)
                    {
                        info.notaNacional.IBSCBS.valores.fed.pRedAliqCBS =
                            (gIbsCbs0.gCBS.gRed.pRedAliq ?? 0).ToString(CultureInfo.InvariantCulture);
                        info.notaNacional.IBSCBS.valores.fed.pAliqEfetCBS =
                            (gIbsCbs0.gCBS.gRed.pAliqEfet ?? 0).ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        info.notaNacional.IBSCBS.valores.fed.pRedAliqCBS = "0.00";
                        info.notaNacional.IBSCBS.valores.fed.pAliqEfetCBS = "0.00";
                    }
                }

                // totCIBS (obrigatório -> sempre criar + preencher o máximo possível das fontes)
                info.notaNacional.IBSCBS.totCIBS = new TCRTCTotalCIBS();

                // vTotNF (fonte: valor total do serviço)
                if (declaracaoOrig != null && declaracaoOrig.Servico != null && declaracaoOrig.Servico.Valores != null)
                {
                    // vTotNF is the declaration's ValorServicos without subtracting
                    // DescontoIncondicionado, which total.vtNF subtracts below.
                    info.notaNacional.IBSCBS.totCIBS.vTotNF = declaracaoOrig.Servico.Valores.ValorServicos.ToString().Replace(",", ".");
                }

                tcIBSCBSTot totIn = null;
                if (
                    declaracaoOrig != null
                    && declaracaoOrig.IBSCBS != null && declaracaoOrig.IBSCBS.valores != null
                    && declaracaoOrig.IBSCBS.valores.trib != null && declaracaoOrig.IBSCBS.valores.trib.total != null
                    )
                {
                    // totIn stays null unless every level down to trib.total is present, and a
                    // null totIn skips both totalizer groups below.
                    totIn = declaracaoOrig.IBSCBS.valores.trib.total.IBSCBSTot;
                }

                // gIBS (totalizador) (opcional)
                if (totIn != null && totIn.gIBS != null)
                {
                    // gIBS carries the IBS total and its presumed credit, with the state and
                    // municipal subtotals added only when the source has them.
                    info.notaNacional.IBSCBS.totCIBS.gIBS = new TCRTCTotalIBS();

                    // vIBSTot
                    info.notaNacional.IBSCBS.totCIBS.gIBS.vIBSTot = (totIn.gIBS.vIBS ?? 0).ToString().Replace(",", ".");

                    // gIBSCredPres: preenche vCredPres e mantém pCredPresIBS=0.00
                    info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSCredPres = new TCRTCTotalIBSCredPres();
                    // pCredPresIBS is fixed at 0.00 while the credit value is copied, and missing
                    // values become 0.
                    info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSCredPres.pCredPresIBS = "0.00";
                    info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSCredPres.vCredPresIBS = (totIn.gIBS.vCredPres ?? 0).ToString().Replace(",", ".");

                    // gIBSUF (TotUF)
                    if (totIn.gIBS.gIBSUF != null)
                    {
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSUFTot = new TCRTCTotalIBSUF();
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSUFTot.vDifUF = (totIn.gIBS.gIBSUF.vDif ?? 0).ToString().Replace(",", ".");
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSUFTot.vIBSUF = (totIn.gIBS.gIBSUF.vIBSUF ?? 0).ToString().Replace(",", ".");
                    }

                    // gIBSMun (TotMun)
                    if (totIn.gIBS.gIBSMun != null)
                    {
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSMunTot = new TCRTCTotalIBSMun();
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSMunTot.vDifMun = (totIn.gIBS.gIBSMun.vDif ?? 0).ToString().Replace(",", ".");
                        info.notaNacional.IBSCBS.totCIBS.gIBS.gIBSMunTot.vIBSMun = (totIn.gIBS.gIBSMun.vIBSMun ?? 0).ToString().Replace(",", ".");
                    }
                }

                // gCBS (totalizador) (opcional)
                if (totIn != null && totIn.gCBS != null)
                {
                    // The CBS totalizer is filled the same way, with pCredPresCBS fixed at 0.00
                    // and missing amounts written as 0.
                    info.notaNacional.IBSCBS.totCIBS.gCBS = new TCRTCTotalCBS();
                    info.notaNacional.IBSCBS.totCIBS.gCBS.gCBSCredPres = new TCRTCTotalCBSCredPres();
                    info.notaNacional.IBSCBS.totCIBS.gCBS.gCBSCredPres.pCredPresCBS = "0.00";
                    info.notaNacional.IBSCBS.totCIBS.gCBS.gCBSCredPres.vCredPresCBS = (totIn.gCBS.vCredPres ?? 0).ToString().Replace(",", ".");
                    info.notaNacional.IBSCBS.totCIBS.gCBS.vDifCBS = (totIn.gCBS.vDif ?? 0).ToString().Replace(",", ".");
                    info.notaNacional.IBSCBS.totCIBS.gCBS.vCBS = (totIn.gCBS.vCBS ?? 0).ToString().Replace(",", ".");
                }

                // gTribRegular (opcional, preenchido a partir de gIBSCBS)
                if (gIbsCbs0 != null && gIbsCbs0.gTribRegular != null)
                {
                    // Effective rates use InvariantCulture, while the amounts use current-culture
                    // text with commas switched to dots; both end up with a decimal point.
                    info.notaNacional.IBSCBS.totCIBS.gTribRegular = new TCRTCTotalTribRegular();

                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.pAliqEfeRegIBSUF =
                        (gIbsCbs0.gTribRegular.pAliqEfetRegIBSUF ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.vTribRegIBSUF =
                        (gIbsCbs0.gTribRegular.vTribRegIBSUF ?? 0).ToString().Replace(",", ".");

                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.pAliqEfeRegIBSMun =
                        (gIbsCbs0.gTribRegular.pAliqEfetRegIBSMun ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.vTribRegIBSMun =
                        (gIbsCbs0.gTribRegular.vTribRegIBSMun ?? 0).ToString().Replace(",", ".");

                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.pAliqEfeRegCBS =
                        (gIbsCbs0.gTribRegular.pAliqEfetRegCBS ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribRegular.vTribRegCBS =
                        (gIbsCbs0.gTribRegular.vTribRegCBS ?? 0).ToString().Replace(",", ".");
                }

                // gTribCompraGov (opcional, preenchido a partir de gIbsCbs0.gTribCompraGov quando existir)
                if (gIbsCbs0 != null && gIbsCbs0.gTribCompraGov != null)
                {
                    // Government-purchase totals follow the same split: rates with
                    // InvariantCulture, amounts with commas switched to dots, and missing values
                    // as 0.
                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov = new TCRTCTotalTribCompraGov();

                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.pIBSUF = (gIbsCbs0.gTribCompraGov.pAliqIBSUF ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.vIBSUF = (gIbsCbs0.gTribCompraGov.vTribIBSUF ?? 0).ToString().Replace(",", ".");

                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.pIBSMun = (gIbsCbs0.gTribCompraGov.pAliqIBSMun ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.vIBSMun = (gIbsCbs0.gTribCompraGov.vTribIBSMun ?? 0).ToString().Replace(",", ".");

                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.pCBS = (gIbsCbs0.gTribCompraGov.pAliqCBS ?? 0).ToString(CultureInfo.InvariantCulture);
                    info.notaNacional.IBSCBS.totCIBS.gTribCompraGov.vCBS = (gIbsCbs0.gTribCompraGov.vTribCBS ?? 0).ToString().Replace(",", ".");
                }

            } // End For det. Fim do for / foreach na Origem de dados


            #region Totais

            // Msg total NFE não foi implementado no configurador

            info.total = new total();
            // Both vServ and vtNF are ValorServicos minus DescontoIncondicionado, formatted by
            // FormataValor.
            info.total.vServ = FormataValor(
                orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos - orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);
            info.total.vDesc = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);
            info.total.vtNF = FormataValor(
                orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos - orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);

            decimal ocRetIssVal = 0;
            bool ocExistCofins = DeveReterPisCofins(declaracaoOrig);

            // The withheld total always includes INSS, CSLL and IR. PIS and COFINS are added only
            // when DeveReterPisCofins says so, and ISS only when it is retained.
            ocRetIssVal = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorInss + orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCsll +
                orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIr;

            if (ocExistCofins)
                ocRetIssVal = ocRetIssVal + orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCofins + orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPis;

            if (servicoOrig.IssRetido == 1)
                ocRetIssVal = ocRetIssVal + orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIss;

            // Worked case: ValorServicos 1000.00 and discount 100.00, with INSS 30.00, IR 15.00,
            // CSLL 10.00, retained PIS 6.50, COFINS 30.00 and retained ISS 50.00. The withholdings
            // add up to 141.50, and vtLiq is 1000 - 141.50 - 100 = 758.50.
            info.total.vtLiq = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos - ocRetIssVal - orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);

            // Valores Retidos
            info.total.Ret = new Ret();

            // The retained totals follow the per-item rule: PIS/COFINS only when retained, a bare
            // '0' otherwise. CSLL, INSS and IR are always sent, even when zero.
            if (ocExistCofins)
            {
                info.total.Ret.vRetPISPASEP = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPis);
                info.total.Ret.vRetCOFINS = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCofins);
            }
            else
            {
                info.total.Ret.vRetPISPASEP = "0";
                info.total.Ret.vRetCOFINS = "0";

            }
            info.total.Ret.vRetCSLL = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCsll);
            info.total.Ret.vRetINSS = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorInss);
            info.total.Ret.vRetIR = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIr);

            // Retenção ISS
            info.total.ISS = new ISS();

            // Retained ISS fills the substitution pair vBCSTISS/vSTISS, and ordinary ISS fills
            // vBCISS/vISS; Simples Nacional optants get 0.00 in whichever pair applies.
            if (servicoOrig.IssRetido == 1)
            {
                if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                {
                    info.total.ISS.vBCSTISS = FormataValor(0);
                    info.total.ISS.vSTISS = FormataValor(0);
                }
                else
                {
                    info.total.ISS.vBCSTISS = FormataValor(
                                orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos - orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);
                    info.total.ISS.vSTISS = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIss);
                }

            }
            else
            {
                if (orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.OptanteSimplesNacional == 1)
                {
                    info.total.ISS.vBCISS = FormataValor(0);
                    info.total.ISS.vISS = FormataValor(0);
                }
                else
                {
                    info.total.ISS.vBCISS = FormataValor(
                                orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorServicos - orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.DescontoIncondicionado);
                    info.total.ISS.vISS = FormataValor(orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Servico.Valores.ValorIss);
                }

            }

                #endregion

                // Only dest is returned; info was filled through its reference inside
                // dest.NFSe[0].
                return dest;
        }


        /// <summary>
        /// Converte pedido de consulta de NFSe
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        public pedidoLoteNFSe ConverteConsultarLoteRpsEnvio(ConsultarLoteRpsEnvio orig)
        {
            // Reads the lotes file <CNPJ>.<protocolo> written by BeltaroEnviarLoteRps. Its first
            // line is '<serie>.<number>', which montaNumeroSerie splits into the single-note range
            // sent to obterLoteNotaFiscal. If the file is missing, BuscaProtocolo gives an empty
            // string, and the request goes out with an empty number and serie.
            string chave = orig.Prestador.CpfCnpj.Item + "." + orig.Protocolo;
            string protocolo = BuscaProtocolo(chave);

            string numero = "";
            string serie = "";
            montaNumeroSerie(protocolo, ref numero, ref serie);

            pedidoLoteNFSe dest = new pedidoLoteNFSe();

            dest.versao = "1.0";
            dest.CNPJ = orig.Prestador.CpfCnpj.Item;
            // Initial and final note are the same, so exactly one note is asked for.
            dest.notaInicial = numero;
            dest.notaFinal = numero;
            dest.serieNotaFiscal = serie;

            return dest;
        }
        /// <summary>
        /// Consulta Nfse por Rps
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        public pedidoLoteNFSe ConverteConsultarNfseRpsEnvio(ConsultarNfseRpsEnvio orig)
        {
            pedidoLoteNFSe dest = new pedidoLoteNFSe();

            dest.versao = "1.0";
            dest.CNPJ = orig.Prestador.CpfCnpj.Item;

            // The RPS number is used as the note number, matching the send, where nNFSe is set to
            // the RPS number. Going through int drops leading zeros, so '0025' is asked for as 25.
            int ocNumRps = Convert.ToInt32(orig.IdentificacaoRps.Numero);
            dest.notaInicial = ocNumRps.ToString();
            dest.notaFinal = ocNumRps.ToString();
            // The serie is trimmed but not padded, unlike in MontaChaveAcesso.
            dest.serieNotaFiscal = orig.IdentificacaoRps.Serie.Trim();

            return dest;
        }
        /// <summary>
        /// Consulta Nfse
        /// </summary>
        /// <param name="orig"></param>
        /// <returns></returns>
        public pedidoLoteNFSe ConverteConsultarNfseEnvio(ConsultarNfseFaixaEnvio orig)
        {
            // The configurator serie is only a default: montaNumeroSerie below replaces it when
            // the stored line contains a dot.
            string serie = FunGenericas.BuscaChaveConfigurador(orig.Prestador.CpfCnpj.Item);  //Busca chave Configurador para nota

            // The lotes file used here, <CNPJ>.<number>, is the one ConsultaNfse rewrites after
            // finding a note; its first line holds '<serie>.<RPS number>'.
            string nota = retornaNumeroNfse(orig.Faixa.NumeroNfseInicial.Trim());

            string chave = orig.Prestador.CpfCnpj.Item + "." + nota;

            string protocolo = BuscaProtocolo(chave);

            string numero = "";
            // Without a stored line, numero stays empty and the request names no note.
            montaNumeroSerie(protocolo, ref numero, ref serie);

            pedidoLoteNFSe dest = new pedidoLoteNFSe();

            dest.versao = "1.0";
            dest.CNPJ = orig.Prestador.CpfCnpj.Item;
            dest.notaInicial = numero;
            dest.notaFinal = dest.notaInicial;
            dest.serieNotaFiscal = serie;

            return dest;
        }
        /// <summary>
        /// Builds the cancel request from the prefeitura key on the second line of the lotes file
        /// &lt;CNPJ&gt;.&lt;number&gt;, which ConsultaNfse writes. When that file or line is
        /// missing, chvAcessoNFSe ends up empty or null and BeltaroCancelarNfse switches to
        /// inutilização. The configurator serie fetched here is only logged.
        /// </summary>
        public pedCancelaNFSe ConverteCancelarNfseEnvio(CancelarNfseEnvio orig)
        {
            /*PEDIDO*/

            string serie = FunGenericas.BuscaChaveConfigurador(orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item);  //Busca chave Configurador para nota

            Log.WriteLine("serie:" + serie);

            //pedido
            pedCancelaNFSe dest = new pedCancelaNFSe();

            string nota = retornaNumeroNfse(orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            string cnpj = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            string chave = cnpj + "." + nota;

            // The second line holds the prefeitura key only when ConsultaNfse had one. If it had
            // only the national key, that key sits on the second line and is what gets sent here.
            string chaveAcessoPrefeitura = BuscaChaveAcessoPrefeitura(chave);

            dest.versao = "1.0";
            dest.CNPJ = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            dest.chvAcessoNFSe = chaveAcessoPrefeitura;
            dest.motivo = "1";  // 1=sem solicitação Cliente ; 2=solicitado cliente para cancelar

            return dest;
        }


        /// <summary>
        /// Asks for inutilização of one number in one serie, stamped with the local date and time;
        /// the request sequence number is always '1'.
        /// </summary>
        public solicitacaoInutilizacao ConverteInutilizaEnvio(string cnpj, string serie, string numero)
        {
            DateTime data = System.DateTime.Now;

            // Pedido
            solicitacaoInutilizacao dest = new solicitacaoInutilizacao();

            dest.cnpjContribuinte = cnpj;
            dest.numeroSolicitacao = "1";
            dest.dataSolicitacao = data;
            dest.horaSolicitacao = data.ToString("HH:mm");
            dest.numerosInutilizados = new inutilizar[1];
            dest.numerosInutilizados[0] = new inutilizar();

            //Colocar ultima nota pendente  - tabela gml_pendencia_gif
            dest.numerosInutilizados[0].numero = numero;
            // The serie is the one passed in; BeltaroCancelarNfse passes the configurator's serie
            // for the CNPJ.
            dest.numerosInutilizados[0].serie = serie;

            return dest;
        }
        /// <summary>
        /// Tratar envio de quantidade de serviços por nota
        /// </summary>
        /// <param name="envio"></param>
        /// <param name="numeroRps"></param>
        public int quantidadeServicos(BeltaroEnviarLoteRpsEnvio envio, string numeroRps)
        {
            // Counts the service lines whose RPS number equals numeroRps by ordinal string
            // comparison, so '25' and '025' count as different RPS. The loop in
            // ConverteEnviarLoteRpsEnvio relies on getting the same count.
            int quantidadeLinhas = 0;

            for (int i = 0; i < envio.ComplementoServicos.Length; i++)
            {
                if (envio.ComplementoServicos[i].IdentificacaoRps.Numero.Equals(numeroRps))
                {
                    quantidadeLinhas = quantidadeLinhas + 1;
                }
            }
            return quantidadeLinhas;
        }

        /// <summary>
        /// Maps a state abbreviation, in any letter case, to its two-digit IBGE code. An unknown or
        /// empty abbreviation gives 0, which MontaChaveAcesso then writes as a single '0'. A null
        /// argument throws at ToLower.
        /// </summary>
        public int retornaCodIbgeUF(string uf)
        {
            switch (uf.ToLower())
            {
                case "ro":
                    return 11;
                case "ac":
                    return 12;
                case "am":
                    return 13;
                case "rr":
                    return 14;
                case "pa":
                    return 15;
                case "ap":
                    return 16;
                case "to":
                    return 17;
                case "ma":
                    return 21;
                case "pi":
                    return 22;
                case "ce":
                    return 23;
                case "rn":
                    return 24;
                case "pb":
                    return 25;
                case "pe":
                    return 26;
                case "al":
                    return 27;
                case "se":
                    return 28;
                case "ba":
                    return 29;
                case "mg":
                    return 31;
                case "es":
                    return 32;
                case "rj":
                    return 33;
                case "sp":
                    return 35;
                case "pr":
                    return 41;
                case "sc":
                    return 42;
                case "rs":
                    return 43;
                case "ms":
                    return 50;
                case "mt":
                    return 51;
                case "go":
                    return 52;
                case "df":
                    return 53;
                default:
                    return 0;
            }

        }

        /// <summary>
        /// Fixes two decimals with the N2 format of the current culture, then strips '.' and turns
        /// ',' into '.'. This yields a plain decimal point only under a culture that groups
        /// thousands with '.' and separates decimals with ','. For example, 1234.5 gives
        /// '1.234,50', then '1234,50', then '1234.50'.
        /// </summary>
        public string FormataValor(decimal valor)
        {
            string valorFormatado = valor.ToString("N2").Replace(".", "").Replace(",", ".");
            return valorFormatado;

        }

        /// <summary>
        /// Checks the reply to obterCriticaLote, whose payload is a second XML document inside
        /// obterCriticaLoteResponse. Success needs resultadoLote/sit equal to 100 and no NFSe/sit
        /// equal to 200 under it. The three keys are filled from the inner document when found, and
        /// any parse error is logged and reported as false.
        /// </summary>
        public bool VerificaRetornoOKRetChaveAcesso(string resp, ref string chaveAcesso, ref string chaveAcessoNacional, ref string numeroNotaNacional)
        {
            // chaveAcesso is reset to null, so a failed check never leaves the caller's old value
            // in place; the other two outputs keep theirs until the inner document is read.
            chaveAcesso = null;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.PreserveWhitespace = true;
                // PreserveWhitespace keeps the text as sent, and GetInnerText does not trim, so
                // the keys are read back exactly as the prefeitura wrote them.
                doc.LoadXml(resp);

                // 1) Encontrar o nó que contém o XML embutido
                XmlNode embeddedNode = doc.SelectSingleNode("//*[local-name()='obterCriticaLoteResponse']");
                // A missing or empty Response element means there is nothing to inspect.
                if (embeddedNode == null || string.IsNullOrEmpty(embeddedNode.InnerText))
                {
                    Log.WriteLine("VerificaRetornoOKRetChaveAcesso: não obterCriticaLoteResponse não encontrado/sem conte�do.");
                    return false;
                }

                // The reply carries a second XML document as escaped text inside this element. Its
                // InnerText is that document, parsed a second time; it is decoded only if it is still
                // escaped.
                string embeddedRaw = embeddedNode.InnerText;

                // 2) Decodificar entidades XML (&lt;, &gt;, &amp;, etc) se ainda vier escapado
                string decoded = embeddedRaw.TrimStart().StartsWith("<") ? embeddedRaw : DecodeXmlEntities(embeddedRaw);

                // 3) Parsear o conteúdo decodificado como XML
                XmlDocument inner = new XmlDocument();
                inner.XmlResolver = null;
                inner.PreserveWhitespace = true;
                // The decoded payload must itself be well-formed XML, or the catch below returns
                // false.
                inner.LoadXml(decoded);

                // 4) Agora procurar nós dentro do conteúdo decodificado
                // ex.: resultadoLote/sit, NFSe/sit, chvAcessoNFSe, chaveAcessoNotaNacional, numeroNotaNacional
                string resultadoLoteSit = GetInnerText(inner, "//*[local-name()='resultadoLote']/*[local-name()='sit']");
                // The NFSe status is searched for anywhere below resultadoLote, and the first
                // match decides.
                string nfseSit = GetInnerText(inner, "//*[local-name()='resultadoLote']//*[local-name()='NFSe']/*[local-name()='sit']");
                chaveAcesso = GetInnerText(inner, "//*[local-name()='chvAcessoNFSe']");
                chaveAcessoNacional = GetInnerText(inner, "//*[local-name()='chaveAcessoNotaNacional']");
                numeroNotaNacional = GetInnerText(inner, "//*[local-name()='numeroNotaNacional']");

                Log.WriteLine("chaveAcesso Prefeitura: " + chaveAcesso);
                Log.WriteLine("chaveAcessoNacional: " + chaveAcessoNacional);
                Log.WriteLine("numeroNotaNacional: " + numeroNotaNacional);

                // 5) Decisão: considere sucesso quando estiver 100 (aceito) e não for 200 (erro)
                bool retOk = false;
                // A rejected note outweighs an accepted lot: sit 100 at lot level with sit 200 on
                // the NFSe still returns false, and a lot status other than 100 gives false
                // whatever the note says.
                if (!string.IsNullOrEmpty(resultadoLoteSit) && resultadoLoteSit.Trim() == "100") retOk = true;
                // se NFSe sit == 200 -> erro
                if (!string.IsNullOrEmpty(nfseSit) && nfseSit.Trim() == "200") retOk = false;

                return retOk;
            }
            catch (Exception ex)
            {
                Log.WriteLine("Erro VerificaRetornoOKRetChaveAcesso(): " + ex.ToString());
                return false;
            }
        }

        // Helpers

        private static string GetInnerText(XmlDocument doc, string xpath)
        {
            // Returns null rather than an empty string when nothing matches; callers test the
            // result with string.IsNullOrEmpty or compare it directly with '100'.
            XmlNode n = doc.SelectSingleNode(xpath);
            return n != null ? n.InnerText : null;
        }

        /// <summary>
        /// Decodes only the five named entities, so numeric references such as &amp;#39; pass
        /// through unchanged.
        /// </summary>
        private static string DecodeXmlEntities(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;

            // ordem importante: descodificar &amp; por último
            s = s.Replace("&lt;", "<");
            s = s.Replace("&gt;", ">");
            s = s.Replace("&quot;", "\"");
            s = s.Replace("&apos;", "'");
            // Because &amp; is handled last, '&amp;lt;' becomes '&lt;' and not '<'.
            s = s.Replace("&amp;", "&");

            // referências numéricas e outros entities poderiam ser tratados se necessários.
            return s;
        }

        /// <summary>
        /// Judges the reply to enviarLoteNotas. The inner document's first cLote goes to lote and
        /// its first mot to motivo, and its first sit decides. Sit 100 means acceptance. Sit 200
        /// replaces motivo with retornaMotivo's shortened text. Any other status, a missing
        /// Response element, an empty payload or a parse error gives false.
        /// </summary>
        public bool VerificaRetornoOK(string resp, ref string lote, ref string motivo)
        {
            lote = "";
            motivo = "";

            try
            {
                XmlDocument docRetorno = new XmlDocument();
                docRetorno.XmlResolver = null;
                docRetorno.LoadXml(resp);

                // pega o nó externo que contém o resultado
                XmlNode outerNode = docRetorno.SelectSingleNode("//*[local-name()='enviarLoteNotasResponse']");
                if (outerNode == null) return false;

                // InnerText já vem "desescapado" (as entidades viram < > etc); só se ainda vier escapado é decodificado.
                string innerContent = outerNode.InnerText;

                if (string.IsNullOrEmpty(innerContent)) return false;
                // The payload is decoded only when it does not start with '<' after leading
                // whitespace, so an already unescaped document is not decoded twice.
                string innerDecoded = (innerContent.TrimStart().StartsWith("<") ? innerContent : DecodeXmlEntities(innerContent)).Trim();

                // parse do conteúdo interno (agora é XML real)
                XmlDocument innerDoc = new XmlDocument();
                innerDoc.XmlResolver = null;
                innerDoc.LoadXml(innerDecoded);

                // busca por elementos independentemente de prefixos usando local-name()
                XmlNode cLoteNode = innerDoc.SelectSingleNode("//*[local-name()='cLote']");
                // The first 'sit' in document order is used, wherever it appears in the inner
                // document.
                XmlNode sitNode = innerDoc.SelectSingleNode("//*[local-name()='sit']");
                XmlNode motNode = innerDoc.SelectSingleNode("//*[local-name()='mot']");

                if (cLoteNode != null) lote = (cLoteNode.InnerText ?? "").Trim();
                string sit = sitNode != null ? (sitNode.InnerText ?? "").Trim() : "";
                if (motNode != null) motivo = (motNode.InnerText ?? "").Trim();

                // regra: sit == "100" => aceito
                if (sit == "100") return true;

                if (sit == "200")
                {
                    // erro de negócio — extraia todas as mensagens (se houver várias)
                    motivo = retornaMotivo(innerDecoded);
                    return false;
                }

                // caso não reconheça, retorna falso
                return false;
            }
            catch (Exception ex)
            {
                Log.WriteLine("Exception Verifica Retorno OK: " + ex);
                return false;
            }
        }

        /// <summary>
        /// Takes the first element whose qualified name is 'mot'. When its text is over 200
        /// characters and contains 'the value' in any letter case, the quoted value after that
        /// phrase is removed. For example, "...The value 'abc' is invalid" keeps "...The value ",
        /// skips the opening quote, then drops everything up to and including the next quote,
        /// leaving "...The value  is invalid". An error during the shortening gives an empty
        /// motive.
        /// </summary>
        private string retornaMotivo(string resp)
        {
            string motivo = "";
            // carregando XML
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(resp);

            // pegando a TAG <MOT>,onde informa motivo acusado pela Prefeitura
            XmlNodeList lista = doc.GetElementsByTagName("mot");
            try
            {
                if (lista != null && lista.Count > 0)
                {
                    motivo = lista[0].InnerText;

                    Log.WriteLine("<MOT>:" + motivo);
                    if (motivo.Length > 200)
                    {
                        if (motivo.ToLower().Contains("the value"))
                        {
                            int p = motivo.ToLower().IndexOf("the value");
                            // primeiraparte keeps 'the value' plus the one character after it.
                            // segundaparte starts one character later, skipping the character at p
                            // + 10, which in the trace is the opening quote.
                            string primeiraparte = motivo.Substring(0, p + 10);
                            string segundaparte = motivo.Substring(p + 11, motivo.Length - (p + 11));
                            // Without a further quote, IndexOf returns -1 and the Substring keeps
                            // segundaparte whole.
                            p = segundaparte.ToUpper().IndexOf("'");
                            segundaparte = segundaparte.Substring(p + 1, segundaparte.Length - (p + 1));
                            motivo = primeiraparte + segundaparte;
                        }
                    }
                }
            }
            catch
            {
                Log.WriteLine("Verifique retorno da prefeitura. Ocorreu erro de exce��o ao realizar tratamento na tag <mot>!");
                motivo = "";
                return motivo;
            }

            return motivo;
        }

        // Decodificação mínima de entidades XML
        private string HtmlDecodeMin(string s)
        {
            if (string.IsNullOrEmpty(s)) return s;
            // "&amp;" is replaced last for the same reason as in DecodeXmlEntities. This one also
            // decodes "&#39;".
            s = s.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&#39;", "'").Replace("&amp;", "&");
            return s;
        }

        // Escape mínimo para saída XML literal
        private string XmlEscape(string s)
        {
            // Null becomes an empty string, so callers can concatenate the result directly.
            if (s == null) return "";
            // '&' is escaped first, so the entities produced by the later replacements are not
            // escaped again; 'a<b' becomes 'a&lt;b'.
            return s.Replace("&", "&amp;")
                    .Replace("<", "&lt;")
                    .Replace(">", "&gt;")
                    .Replace("\"", "&quot;")
                    .Replace("'", "&apos;");
        }


        /// <summary>
        /// Turns the prefeitura error list into ABRASF MensagemRetorno elements, one per non-empty
        /// mot under motivos in the inner document. An empty reply, no Response element, an empty
        /// payload, no motivos list or an exception each yield a single message with code 9999
        /// instead of an exception.
        /// </summary>
        private string retornaMensagemRetorno(string resp)
        {
            if (string.IsNullOrEmpty(resp))
            {
                return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Resposta vazia.</Mensagem><Correcao>Verificar Log</Correcao></MensagemRetorno>";
            }

            try
            {
                // 1) Parse do documento retornado
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(resp);

                // 2) Encontrar o nó que termina com 'Response' (mais robusto que procurar por prefixo específico)
                XmlNode responseNode = doc.SelectSingleNode("//*[substring(local-name(), string-length(local-name()) - 7) = 'Response']");
                // The XPath compares the last eight characters of each local name with 'Response'.
                // XPath substring is 1-based, so for a name of length n it starts at n - 7. The
                // first such element in document order is used.
                if (responseNode == null)
                {
                    return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Erro XML retorno. N�o foi encontrado n� *Response no SOAP.</Mensagem><Correcao>Verificar Log de resposta da prefeitura</Correcao></MensagemRetorno>";

                }
                string innerRaw = responseNode.InnerText;
                if (string.IsNullOrEmpty(innerRaw))
                {
                    return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Erro XML retorno. Conte�do do n� *Response est� vazio.</Mensagem><Correcao>Verificar Log de resposta da prefeitura</Correcao></MensagemRetorno>";
                }

                // Same check as in VerificaRetornoOK, but HtmlDecodeMin also decodes &#39;.
                string innerDecoded = (innerRaw.TrimStart().StartsWith("<") ? innerRaw : HtmlDecodeMin(innerRaw)).Trim();


                // 4) Parse do conteúdo interno (xml real agora)
                XmlDocument innerDoc = new XmlDocument();
                innerDoc.XmlResolver = null;
                innerDoc.LoadXml(innerDecoded);

                // 5) Extrair todas as tags <mot>
                XmlNodeList motNodes = innerDoc.SelectNodes("//*[local-name()='motivos']/*[local-name()='mot']");
                // Only mot elements directly under a motivos element are read; a mot anywhere else
                // in the payload is ignored here.
                if (motNodes == null || motNodes.Count == 0)
                {
                    return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Erro XML retorno. N�o foi encontrada lista de erros TAG &lt;motivos&gt;!</Mensagem><Correcao>Verificar Log de resposta da prefeitura</Correcao></MensagemRetorno>";


                }

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    // 6) iterar mensagens e montar múltiplos <MensagemRetorno>
                    for (int i = 0; i < motNodes.Count; i++)
                    {
                        // Each mot text is split at its first space into code and message, so
                        // 'E123 Campo invalido' gives code 'E123' and message 'Campo invalido'.
                        // Text without a space becomes both code and message.
                        string raw = motNodes[i].InnerText;
                        if (string.IsNullOrEmpty(raw)) continue;
                        raw = raw.Trim();

                        // 'Código primeiro espaço' [ Se não tiver, tudo vira mensagem ]
                        string cod = "";
                        string msg = "";
                        int sp = raw.IndexOf(' ');
                        if (sp > 0)
                        {
                            cod = raw.Substring(0, sp).Trim();
                            // o resto é a mensagem 
                            msg = raw.Substring(sp + 1).Trim().Replace("&lt;", "'").Replace("&gt;", "'");
                        }
                        else
                        {
                            // se não tem espaço, tudo é Código
                            cod = raw;
                            // Any text still written as &lt; or &gt; is shown as an apostrophe in
                            // the message.
                            msg = raw.Replace("&lt;", "'").Replace("&gt;", "'");
                        }

                        // Codes are cut to 50 characters before escaping.
                        if (cod.Length > 50) cod = cod.Substring(0, 50);

                        // escape destino XML
                        string codigoOut = XmlEscape(cod);
                        string mensagemOut = XmlEscape(msg);

                        sb.Append("<MensagemRetorno>");
                        sb.Append("<Codigo>").Append(codigoOut).Append("</Codigo>");
                        sb.Append("<Mensagem>").Append(mensagemOut).Append("</Mensagem>");
                        sb.Append("<Correcao>Realizar corre��o e enviar novamente a nota</Correcao>");
                        sb.Append("</MensagemRetorno>");
                    }

                    // An empty result means every mot was empty, which gets its own fallback
                    // message.
                    string mensagensConcat = sb.ToString();

                    // se não encontrar nada válido, retorna a mensagem de fallback
                    if (string.IsNullOrEmpty(mensagensConcat))
                    {
                        return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Lista de &lt;mot&gt; veio vazia ap�s parse.</Mensagem><Correcao>Verificar Log</Correcao></MensagemRetorno>";

                    }

                    return mensagensConcat;
                
            }
            catch (Exception ex)
            {
                Log.WriteLine("Erro retornaMensagemRetorno(): " + ex.Message);
                return "<MensagemRetorno><Codigo>9999</Codigo><Mensagem>Erro ao processar XML de retorno.</Mensagem><Correcao>Verificar Log de resposta da prefeitura</Correcao></MensagemRetorno>";

            }
        }

        /// <summary>
        /// Splits a stored '&lt;serie&gt;.&lt;number&gt;' line at its first dot, so '1.25' gives
        /// serie '1' and number '25', both trimmed. Without a dot, the whole text becomes the
        /// number and serie keeps the value the caller passed in; this is how
        /// ConverteConsultarNfseEnvio keeps its configurator serie.
        /// </summary>
        public static void montaNumeroSerie(string protocolo, ref string numero, ref string serie)
        {
            int posPonto = protocolo.IndexOf(".");
            Log.WriteLine("posicao:" + posPonto);

            if (posPonto >= 0)
            {
                serie = protocolo.Substring(0, posPonto);
                // The length expression covers everything after the dot, since serie is exactly
                // the part before it at this point.
                numero = protocolo.Substring(posPonto + 1, protocolo.Length - serie.Length - 1);

                serie = serie.Trim();
                numero = numero.Trim();
                Log.WriteLine("numero:" + numero + " serie:" + serie);

            }
            else
            {
                numero = protocolo;
                numero = numero.Trim();
                Log.WriteLine("numero:" + numero);
            }
        }


        /// <summary>
        /// Builds an ABRASF cancellation confirmation from the inner cancel reply. The note number
        /// comes from the request via retornaNumeroNfse, the CNPJ from the first CNPJ element in
        /// any namespace, and DataHora from the first dhRecbto with its space turned into 'T'. Both
        /// elements must be present, since index 0 is read without a count check.
        /// </summary>
        public static string MontaRetCancelamento(string respPrefeitura, BeltaroCancelarNfseEnvio envio)
        {
            //respPrefeitura
            XmlDocument result = new XmlDocument();
            result.XmlResolver = null;
            result.LoadXml(respPrefeitura);
            XmlNodeList lista = result.GetElementsByTagName("CNPJ", "*");
            XmlNodeList dhRecbto = result.GetElementsByTagName("dhRecbto");


            // CodigoCancelamento is fixed at 2 for a real cancellation, against 5 in
            // MontaRetCancelamentoInutilizacao.
            string montado =
                "<RetCancelamento>" +
                "<NfseCancelamento versao=\"2.01\">" +
                "<Confirmacao>" +
                "<Pedido>" +
                "<InfPedidoCancelamento>" +
                "<IdentificacaoNfse>" +
                "<Numero>" + retornaNumeroNfse(envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero) + "</Numero>" +
                "<CpfCnpj>" +
                "<Cnpj>" + lista[0].InnerText + "</Cnpj>" +
                "</CpfCnpj>" +
                "<InscricaoMunicipal>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal + "</InscricaoMunicipal>" +
                "<CodigoMunicipio>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString() + "</CodigoMunicipio>" +
                "</IdentificacaoNfse>" +
                "<CodigoCancelamento>2</CodigoCancelamento>" +
                "</InfPedidoCancelamento>" +
                "</Pedido>" +
                "<DataHora>" + dhRecbto[0].InnerText.Replace(" ", "T") + "</DataHora>" +
                "</Confirmacao>" +
                "</NfseCancelamento>" +
                "</RetCancelamento>";

            return montado;
        }

        /// <summary>
        /// Builds the same confirmation shape for the inutilização path, with code 5 and the local
        /// time as DataHora. The Cnpj comes from the reply's cnpjContribuinte in any namespace, and
        /// is empty when that element is missing.
        /// </summary>
        public static string MontaRetCancelamentoInutilizacao(string respPrefeitura, BeltaroCancelarNfseEnvio envio)
        {

            XmlDocument result = new XmlDocument();
            result.XmlResolver = null;
            result.LoadXml(respPrefeitura);
            XmlNodeList lista = result.GetElementsByTagName("cnpjContribuinte", "*");

            string dhRecbto = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

            // xmlns="" undeclares the default namespace, so this fragment, unlike
            // MontaRetCancelamento's, does not inherit the ABRASF namespace of the wrapping
            // CancelarNfseResposta.
            string montado =
                "<RetCancelamento xmlns=\"\">" +
                "<NfseCancelamento versao=\"2.01\">" +
                "<Confirmacao>" +
                "<Pedido>" +
                "<InfPedidoCancelamento>" +
                "<IdentificacaoNfse>" +
                "<Numero>" + retornaNumeroNfse(envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero) + "</Numero>" +
                "<CpfCnpj>" +
                "<Cnpj>" + (lista.Count > 0 ? lista[0].InnerText : "") + "</Cnpj>" +
                "</CpfCnpj>" +
                "<InscricaoMunicipal>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal + "</InscricaoMunicipal>" +
                "<CodigoMunicipio>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString() + "</CodigoMunicipio>" +
                "</IdentificacaoNfse>" +
                "<CodigoCancelamento>5</CodigoCancelamento>" +
                "</InfPedidoCancelamento>" +
                "</Pedido>" +
                "<DataHora>" + dhRecbto + "</DataHora>" +
                "</Confirmacao>" +
                "</NfseCancelamento>" +
                "</RetCancelamento>";

            return montado;

        }

        /// <summary>
        /// Método Monta Retorno da Consulta de NFSe no formato Xml
        /// </summary>
         public string MontaCompNfse(
            string respPrefeitura,
            string cnpj,
            string ChaveAcessoNacional,
            string numeroNotaNacional,
            string numeroRps)
        {
            // Builds an ABRASF CompNfse from the inner query reply. The number comes from the
            // caller or from the first nNFS-e, and the serie and date from the first serie and
            // dhRecbto elements. The verification code is the national key or, failing that, the
            // first line of the lotes file <CNPJ>.<serie>.<number> written at send time. The reply
            // itself goes through FunGenericas.MontaTagNfseXml, whose output is appended.
            XmlDocument result = new XmlDocument();
            result.XmlResolver = null;
            result.LoadXml(respPrefeitura);
            // GetElementsByTagName without a namespace argument matches the qualified name, so a
            // prefixed serie or dhRecbto would not be found; nNFS-e is looked up both ways below.
            XmlNodeList lista = result.GetElementsByTagName("serie");
            XmlNodeList dhRecbto = result.GetElementsByTagName("dhRecbto");

            string serie = "";
            string numero;

            XmlNodeList listaRps;

            // A caller-supplied RPS number is replaced by the first unprefixed nNFS-e of the
            // reply; an empty one stays empty.
            if (!string.IsNullOrEmpty(numeroRps))
            {
                listaRps = result.GetElementsByTagName("nNFS-e");
                if (listaRps != null && listaRps.Count > 0)
                    numeroRps = listaRps[0].InnerText;
            }

            XmlNodeList listaNum;

            // The first nNFS-e, in any namespace, becomes the note number only when no national
            // number was passed in.
            if (string.IsNullOrEmpty(numeroNotaNacional))
            {
                listaNum = result.GetElementsByTagName("nNFS-e", "*");
                if (listaNum != null && listaNum.Count > 0)
                    numeroNotaNacional = listaNum[0].InnerText;
            }
            numero = numeroNotaNacional;

            if (lista != null && lista.Count > 0)
                serie = lista[0].InnerText;

            Log.WriteLine("serie:" + serie + "   nota:" + numero);

            string chaveAcesso = "";

            // se recebido no XML da prefeitura já veio usa ele, se não veio monta chaveAcesso
            if (!string.IsNullOrEmpty(ChaveAcessoNacional))
                chaveAcesso = ChaveAcessoNacional;
            else
            {
                // This name matches the file written by BeltaroEnviarLoteRps only when serie and
                // number are written as at send time, for example without added zeros.
                string chave = cnpj + "." + serie + "." + numero;
                chaveAcesso = BuscaChaveAcesso(chave);
            }


            
            string TipoRps = "1";
            
            string nNFSe;
            
            // When the numbering parameter for the CNPJ is off, the number is normalized by
            // retornaNumeroNfse; when it is on, the number is sent as received.
            if (!FunGenericas.CarregaParamNumeroNotaPrefeitura(cnpj))
            {
                nNFSe = retornaNumeroNfse(numero);
            }
            else
                nNFSe = numero;

            string dEmi = "";
            if (dhRecbto != null && dhRecbto.Count > 0)
            {
                dEmi = dhRecbto[0].InnerText;
                dEmi = dEmi.Replace(" ", "T");
            }

            string IncentivoFiscal = "2";  // 1 = Sim 2 = Não

            // A missing or date-only value is padded to a date-time: a 10-character date gains
            // 'T00:00:00', and an empty value becomes just 'T00:00:00'.
            if (dEmi.Length < 12) dEmi += "T00:00:00";

            // Tipo, Status, OptanteSimplesNacional and IncentivoFiscal are constants here, and
            // Competencia repeats the emission date.
            string montado =
                "<CompNfse>"
                + "<Nfse>"
                + "<InfNfse>"
                + "<Numero>" + nNFSe + "</Numero>"
                + "<CodigoVerificacao>" + chaveAcesso + "</CodigoVerificacao>"
                + "<DataEmissao>" + dEmi + "</DataEmissao>"
                + "<DeclaracaoPrestacaoServico>"
                + "<InfDeclaracaoPrestacaoServico>"
                + "<Rps>"
                + "<IdentificacaoRps>"
                + "<Numero>" + numeroRps + "</Numero>"
                + "<Serie>" + serie + "</Serie>"
                + "<Tipo>" + TipoRps + "</Tipo>"
                + "</IdentificacaoRps>"
                + "<DataEmissao>" + dEmi + "</DataEmissao>"
                + " <Status>1</Status>"
                + "</Rps>"
                + "<Competencia>" + dEmi + "</Competencia>"
                + "<OptanteSimplesNacional>2</OptanteSimplesNacional>"
                + "<IncentivoFiscal>" + IncentivoFiscal + "</IncentivoFiscal>"
                + "</InfDeclaracaoPrestacaoServico>"
                + "</DeclaracaoPrestacaoServico>"
                + FunGenericas.MontaTagNfseXml(respPrefeitura)
                + FunGenericas.MontaTagChaveNfse(chaveAcesso)
                + "</InfNfse>"
                + "</Nfse>"
                + "</CompNfse>";
            return montado;
        }

        #region métodos auxiliares

        // Envelope SOAP 1.1: o corpo é o documento serializado; sem classe de requisição, ele vai
        // dentro de um elemento com o nome da operação.
        private string MontaEnvelope(object corpo, string operacao = null)
        {
            // The empty prefix makes the serializer write elements in that namespace without a
            // prefix, and it stops the serializer from adding its default xsi and xsd
            // declarations.
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "http://ws.pc.gif.com.br/");
            XmlWriterSettings configuracao = new XmlWriterSettings();
            // The XML declaration is left out because the text is embedded in the SOAP body, where
            // a declaration would make the envelope invalid.
            configuracao.OmitXmlDeclaration = true;

            StringBuilder documento = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(documento, configuracao))
                new XmlSerializer(corpo.GetType()).Serialize(writer, corpo, namespaces);

            string body = documento.ToString();
            // Callers pass operacao only for pedCancelaNFSe and solicitacaoInutilizacao; the
            // enviarLoteNotas, obterCriticaLote and obterLoteNotaFiscal objects are serialized as
            // the body on their own.
            if (operacao != null)
                body = "<" + operacao + " xmlns=\"http://ws.pc.gif.com.br/\">" + body + "</" + operacao + ">";

            // The envelope uses the SOAP 1.1 namespace, which matches the text/xml content type
            // set in Transmite.
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" + body + "</soapenv:Body></soapenv:Envelope>";
        }

        // O documento de retorno vem como texto escapado dentro de <operacaoResponse>; sem ele, documento vazio.
        private static XmlDocument LeRetorno(string resp, string operacao)
        {
            // The outer SOAP reply must be well-formed, or LoadXml throws to the caller; external
            // entities are not resolved.
            XmlDocument docRetorno = new XmlDocument();
            docRetorno.XmlResolver = null;
            docRetorno.LoadXml(resp);
            // The operation name selects the Response element by local name, for example
            // obterLoteNotaFiscalResponse.
            XmlNode retorno = docRetorno.SelectSingleNode("//*[local-name()='" + operacao + "Response']");

            XmlDocument docInner = new XmlDocument();
            docInner.XmlResolver = null;
            // The escaped payload's InnerText is parsed directly, without the decode step used
            // elsewhere. A missing Response element leaves an empty document, on which every XPath
            // lookup yields null.
            if (retorno != null)
                docInner.LoadXml(retorno.InnerText);
            return docInner;
        }

        // Pede as notas à prefeitura (obterLoteNotaFiscal). Achada a NFS-e, responde o CompNfse e grava
        // lotes\CNPJ.nfse (serie.numero, chave da prefeitura, chave nacional); senão, as mensagens da prefeitura.
        private string ConsultaNfse(pedidoLoteNFSe pedido, string url, X509Certificate2 certificado, string elementoResposta, bool listaNfse)
        {
            // Shared by the three query entry points. A 'sit' of 100 directly below the inner root
            // means a note was found: its data are pulled with PegaDadosXml, turned into a
            // CompNfse, optionally wrapped in ListaNfse and recorded in lotes. Anything else
            // becomes a ListaMensagemRetorno from retornaMensagemRetorno. The result is wrapped in
            // the element named by elementoResposta.
            obterLoteNotaFiscal obter = new obterLoteNotaFiscal();
            obter.pedidoLoteNFSe = pedido;

            string resp = Transmite(url, certificado, MontaEnvelope(obter));
            Log.WriteLine("Retorno prefeitura: " + resp);

            XmlDocument docInner = LeRetorno(resp, "obterLoteNotaFiscal");

            string corpo;
            if (GetInnerText(docInner, "/*/*[local-name()='sit']") == "100")
            {
                string chaveAcesso = "";
                string chaveAcessoNacional = "";
                string numeroNotaNacional = "";
                string numeroRps = "";
                // numeroRps here is the reply's nNFS-e, which MontaCompNfse replaces with the
                // first unprefixed nNFS-e when non-empty.
                PegaDadosXml(docInner, ref chaveAcesso, ref chaveAcessoNacional, ref numeroNotaNacional, ref numeroRps);

                // MontaCompNfse parses the inner document, not the SOAP envelope.
                corpo = MontaCompNfse(docInner.OuterXml, pedido.CNPJ, chaveAcessoNacional, numeroNotaNacional, numeroRps);
                if (listaNfse)
                    corpo = "<ListaNfse>" + corpo + "</ListaNfse>";

                // The serie is read again for the lotes file; a missing serie element gives null,
                // which concatenates as an empty string.
                string serie = GetInnerText(docInner, "//*[local-name()='serie']");
                // Overwrites the file <CNPJ>.<normalized note number> with '<serie>.<RPS number>',
                // followed by the prefeitura key and the national key, each written only when
                // non-empty. ConverteConsultarNfseEnvio reads the first line and
                // ConverteCancelarNfseEnvio the second, so a missing prefeitura key shifts the
                // national key onto the second line.
                GravaArquivo(serie + "." + numeroRps, pedido.CNPJ + "." + retornaNumeroNfse(numeroNotaNacional), true, chaveAcesso, chaveAcessoNacional);
            }
            else
                corpo = "<ListaMensagemRetorno>" + retornaMensagemRetorno(resp) + "</ListaMensagemRetorno>";

            return "<" + elementoResposta + " xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + corpo + "</" + elementoResposta + ">";
        }

        /// <summary>
        /// Writes into a lotes directory relative to the current working directory, creating it on
        /// first use. An existing file is left untouched unless subscreve is true.
        /// </summary>
        private void GravaArquivo(string dado, string chave, bool subscreve = false, string chaveAcessoPrefeitura= "", string chaveAcessoNacional = "" )
        {
            if (!Directory.Exists("lotes"))
                Directory.CreateDirectory("lotes");
            if (!File.Exists(@"lotes\" + chave) || subscreve)
            {
                using StreamWriter writer = new StreamWriter(@"lotes\" + chave);
                writer.WriteLine(dado);

                //será utilizada duas chaves uma sera a da prefeitura como de costume e outra será a chave nacional que está no xml que veio da preifetura
                if (!string.IsNullOrEmpty(chaveAcessoPrefeitura))
                    writer.WriteLine(chaveAcessoPrefeitura);

                if (!string.IsNullOrEmpty(chaveAcessoNacional))
                    writer.WriteLine(chaveAcessoNacional);

                writer.Close();
            }

        }

        /// <summary>
        /// Returns the first line of the lotes file, or an empty string when the file cannot be
        /// opened; an empty file gives null from ReadLine.
        /// </summary>
        private string BuscaChaveAcesso(string chave)
        {
            string chaveAcesso = "";
            try
            {
                StreamReader reader = new StreamReader(@"lotes\" + chave);
                chaveAcesso = reader.ReadLine();
                reader.Close();
                return chaveAcesso;
            }
            catch
            {
                nfsecomum.Log.WriteLine("Arquivo [" + chave + "], ou a Chave de Acesso n�o foram localizados!");
                return chaveAcesso;
            }
        }

        /// <summary>
        /// Same first-line lookup as BuscaChaveAcesso without the log line; it serves both the
        /// protocol files and the note files.
        /// </summary>
        private string BuscaProtocolo(string chave)
        {
            string protocolo = "";
            try
            {
                StreamReader reader = new StreamReader(@"lotes\" + chave);
                protocolo = reader.ReadLine();
                reader.Close();
                return protocolo;
            }
            catch
            {
                return protocolo;
            }
        }

        /// <summary>
        /// Skips the first line and returns the second; a file with a single line gives null, which
        /// BeltaroCancelarNfse treats like an absent key.
        /// </summary>
        private string BuscaChaveAcessoPrefeitura(string chave)
        {
            string chavePrefeitura = "";
            try
            {
                StreamReader reader = new StreamReader(@"lotes\" + chave);
                reader.ReadLine();
                chavePrefeitura = reader.ReadLine();
                reader.Close();
                return chavePrefeitura;
            }
            catch
            {
                return chavePrefeitura;
            }
        }

        /// <summary>
        /// Concatenates the IBGE state code, the CNPJ, MODELO_NFSE, the trimmed serie padded on the
        /// right with zeros to three characters, and the note and lot numbers, each padded on the
        /// left to nine digits. For UF RS, serie '1', note 25 and lot 7, the key is '43' + CNPJ +
        /// '98' + '100' + '000000025' + '000000007'. Longer values are not cut, so the key grows
        /// instead.
        /// </summary>
        private string MontaChaveAcesso(string uf, string cnpj, string serie, string numeroNfse, string numeroLote)
        {
            int codigoUF = retornaCodIbgeUF(uf);
            string chave;
            chave = codigoUF.ToString() + cnpj + MODELO_NFSE + serie.Trim().PadRight(3, '0') + numeroNfse.PadLeft(9, '0') + numeroLote.PadLeft(9, '0');

            return chave;
        }

        private string Transmite(string url, X509Certificate2 certificado, string soap)
        {
            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            // The client certificate is attached only for https URLs.
            if (url.ToLower().StartsWith("https"))
                httpRequest.ClientCertificates.Add(certificado);
            // The callback is set on this request only, so other requests in the process keep
            // their own validation.
            httpRequest.ServerCertificateValidationCallback = ValidaCertificado;
            httpRequest.Method = "POST";
            httpRequest.ContentType = "text/xml;charset=UTF-8";
            // SOAP 1.1 over HTTP expects a SOAPAction header, which is sent here with an empty
            // value.
            httpRequest.Headers.Add("SOAPAction", "");
            httpRequest.Accept = "gzip,deflate";
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            byte[] envio = encoding.GetBytes(soap);
            // ContentLength is the UTF-8 byte count, which exceeds the string length when accented
            // characters appear.
            httpRequest.ContentLength = envio.Length;

            // The body is written outside the try, so connection or TLS failures at this point
            // reach the caller as a plain WebException, without the detailed message built below.
            using (var postStream = httpRequest.GetRequestStream())
            {
                postStream.Write(envio, 0, envio.Length);
            }

            // Only WebException is translated; any other exception propagates as it is.
            try
            {
                using (WebResponse httpResponse = httpRequest.GetResponse())
                using (StreamReader responseStream = new StreamReader(httpResponse.GetResponseStream()))
                {
                    return responseStream.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                string statusCode = string.Empty;
                string errorBody = string.Empty;

                // An HTTP error status still carries a response, and its status and body are added
                // to the message so the prefeitura's fault text reaches the log.
                if (e.Response != null)
                {
                    try
                    {
                        var httpResp = e.Response as HttpWebResponse;
                        if (httpResp != null)
                        {
                            // The status reads, for example, 'HTTP 500 (Internal Server Error)'.
                            statusCode = string.Format("HTTP {0} ({1})", (int)httpResp.StatusCode, httpResp.StatusDescription);
                        }

                        using (StreamReader responseStream = new StreamReader(e.Response.GetResponseStream()))
                        {
                            errorBody = responseStream.ReadToEnd();
                        }
                    }
                    catch { }
                }

                var sb = new StringBuilder();

                sb.AppendLine("[NFSe] Falha na comunicação com a prefeitura durante o envio da requisição HTTP/SOAP.");
                sb.AppendLine("URL: " + url);

                if (!string.IsNullOrEmpty(statusCode))
                    sb.AppendLine("Status: " + statusCode);

                sb.AppendLine("Mensagem: " + e.Message);

                if (e.InnerException != null)
                    sb.AppendLine("Inner: " + e.InnerException.Message);

                if (!string.IsNullOrEmpty(errorBody))
                {
                    sb.AppendLine("<- Resposta da prefeitura ->");
                    sb.AppendLine(errorBody);
                    sb.AppendLine("<- Fim da resposta ->");
                }
                else
                {
                    sb.AppendLine("(Nada retornado pela prefeitura)");
                }

                // The original WebException stays available as the InnerException.
                throw new Exception(sb.ToString(), e);
            }
        }
        #endregion

        #region validação serie informada pelo BELTARO DMS

        /// <summary>
        /// Returns true when the serie passed in differs from the configurator's serie for the CNPJ
        /// after trimming both, and false when they match, so ' 1 ' against '1' gives false.
        /// serieConfigurador receives the trimmed configurator value either way.
        /// </summary>
        public bool ValidaSerie(string serieEnvioDMS, string cnpj, ref string serieConfigurador)
        {
            serieConfigurador = FunGenericas.BuscaChaveConfigurador(cnpj).Trim();
            Log.WriteLine("serieEnvioDMS:" + serieEnvioDMS + " serieConfigurador:" + serieConfigurador);
            if (!serieConfigurador.Equals(serieEnvioDMS.Trim()))
                return true;    // série vinda do DMS está diferente da informada no Configurador NFSe
            else
                return false;   // séries iguais
        }

        #endregion

        #region Funções Genéricas

        /// <summary>
        /// Método para buscar se na nota possui numero <3 se for tipo GIF mantém
        /// se for menor que 3 coloca zeros  a esquerda e buscar chave 
        /// </summary>
        /// <param name="numeroNfse"></param>
        /// <returns></returns>
        public static string retornaNumeroNfse(string numeroNfse)
        {
            // Normalizes a note number to its integer text. A value over 11 characters after
            // trimming loses its first four characters and is parsed as long, so '123400000000025'
            // becomes 25. A shorter value like '0025' also becomes 25, and an empty string gives
            // '0'. The final int.Parse throws on non-digits or values beyond Int32.
            int ocRes = 0;


            if (numeroNfse.Trim().Length > 11)
                numeroNfse = long.Parse(numeroNfse.Substring(4)).ToString();

            if (numeroNfse != null && numeroNfse != "")
                ocRes = int.Parse(numeroNfse);

            return ocRes.ToString();

        }
        /// <summary>
        /// Retorna se deve inutilizar a partir do número de Rps configurado
        /// </summary>
        /// <returns></returns>
        private bool RetornaArquivo()
        {
            if (!System.IO.File.Exists("C:\\inetpub\\Services\\IntegradorNFSe\\bin\\integrador_nfse_complementos.xml"))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private void Atualiza(string cnpj)
        {
             string nomeComplemento = "";

            if (RetornaArquivo())
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.Load("integrador_nfse_complementos.xml");

                XmlNode raiz = doc.FirstChild.NextSibling;

                foreach (XmlNode No in raiz)
                {
                    XmlNode Complemento = No.FirstChild;
                    Complemento = Complemento.NextSibling;

                    for (; Complemento != null; Complemento = Complemento.NextSibling)
                    {
                        if (Complemento.LocalName.Equals("complemento"))
                        {
                            XmlNode Valor = Complemento.LastChild;
                            nomeComplemento = Valor.InnerText;
                            string chaveReferencia = Complemento.PreviousSibling.InnerText;

                            XmlDocument doc1 = new XmlDocument();
                            doc1.Load("integrador_nfse.xml");

                            XmlNode raiz1 = doc1.FirstChild.NextSibling;
                            foreach (XmlNode No1 in raiz1)
                            {
                                XmlNode Chave = No1.FirstChild;
                                XmlNode Complementos = No1.LastChild;

                                if (Chave.InnerText == chaveReferencia)
                                {
                                    XmlElement complemento_1 = doc1.CreateElement("Complemento", doc1.DocumentElement.NamespaceURI);
                                    XmlElement Nome = doc1.CreateElement("Nome", doc1.DocumentElement.NamespaceURI);
                                    XmlElement Valo = doc1.CreateElement("Valor", doc1.DocumentElement.NamespaceURI);

                                    Nome.InnerText = "inutiliza_automaticamente";
                                    Valo.InnerText = nomeComplemento;

                                    Chave.ParentNode.AppendChild(complemento_1);
                                    complemento_1.AppendChild(Nome);
                                    complemento_1.AppendChild(Valo);
                                    doc1.Save("integrador_nfse.xml");
                                }
                            }
                        }
                    }
                }
                System.IO.File.Delete("C:\\inetpub\\Services\\IntegradorNFSe\\bin\\integrador_nfse_complementos.xml");
            }
        }

        //Verifica se deve reter PIS/Cofins
        private static bool DeveReterPisCofins(tcInfDeclaracaoPrestacaoServico declaracaoOrig)
        {
            // Called once per matching service line and once for the totals, so its log lines
            // repeat for every item.
            bool deveReter = false;

            // "2" means do not retain and "1" or "3" retain. For any other value, the result is
            // decided by the tomador document: more than 11 characters, a CNPJ, means retain,
            // otherwise do not, and no tomador does not retain either. tpRetPisCofins must not be
            // null here.
            if (declaracaoOrig.Servico.tpRetPisCofins.Equals("2")) // Nao retem
                return false;

            if (declaracaoOrig.Servico.tpRetPisCofins.Equals("1") // Retido PIS/Cofins
                || declaracaoOrig.Servico.tpRetPisCofins.Equals("3")) // Retido CP
            {
                Log.WriteLine("tpRetPisCofins: " + declaracaoOrig.Servico.tpRetPisCofins);
                return true;
            }

            tcDadosTomador tomadorOrig = declaracaoOrig.Tomador;

            // With no Tomador the answer is false.
            if (tomadorOrig == null)
            {
                Log.WriteLine("Tomador nulo ou seja não enviado");
                return false;
            }

            // A document longer than 11 characters, the length of a CPF, is taken as a company's
            // CNPJ.
            if (tomadorOrig.IdentificacaoTomador != null
                && tomadorOrig.IdentificacaoTomador.CpfCnpj != null
                && tomadorOrig.IdentificacaoTomador.CpfCnpj.Item != null && tomadorOrig.IdentificacaoTomador.CpfCnpj.Item.Length > 11)
            {
                Log.WriteLine("Tomador é Pessoa Jurídica!!!");
                deveReter = true;

            }
            else
            {
                Log.WriteLine("Tomador é Pessoa Física!!!");
                deveReter = false;
            }
            return deveReter;
        }

        /// <summary>
        /// Rejects the lot before conversion when the first RPS has no tpRetPisCofins: resposta
        /// then carries the E99 message from RetornoErrotpRetPisCofins and the method returns
        /// false.
        /// </summary>
        public static bool ValidaCampotpRetPisCofins(BeltaroEnviarLoteRpsEnvio envio, ref string resposta)
        {
            nfsetipos.EnviarLoteRpsEnvio orig = envio.EnviarLoteRpsEnvio;

            tcInfDeclaracaoPrestacaoServico declaracaoOrig = orig.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico;

            if (string.IsNullOrEmpty(declaracaoOrig.Servico.tpRetPisCofins))
            {
                resposta = RetornoErrotpRetPisCofins();
                return false;

            }
            return true;
        }

        /// <summary>
        /// This fixed error answer uses code E99, not the 9999 used for prefeitura rejections, and
        /// keeps newline characters between the elements.
        /// </summary>
        public static string RetornoErrotpRetPisCofins()
        {
            string resp = "<EnviarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">\n" +
               "<ListaMensagemRetorno>\n" +
                 "<MensagemRetorno>\n" +
              "<Codigo>E99</Codigo>\n" +
              "<Mensagem>O campo obrigatório [ tpRetPisCofins ] não foi informado no XML enviado pelo BeltaroDMS ou está vazio!</Mensagem>\n" +
              "<Correcao>Verifique os dados de envio, realize acerto ou atualização no BeltaroDMS para que seja enviado o campo obrigatório [ tpRetPisCofins ]</Correcao>\n" +
            "</MensagemRetorno>\n" +
            "</ListaMensagemRetorno>\n" +
            "</EnviarLoteRpsResposta>";
            return resp;
        }

        #endregion
    }
}
