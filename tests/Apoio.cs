using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using nfsecomum;
using nfsetipos;
using plugins;
using prefeitura;
using Xunit;

namespace tests
{
    internal static class Cultura
    {
        // The plug-in runs under pt-BR, as its host's machine does.
        [ModuleInitializer]
        internal static void Inicia()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("pt-BR");
            // Sets the running thread's culture explicitly as well as the default for threads that
            // have set none, so the thread running this initializer formats numbers and dates
            // under pt-BR too.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
        }
    }

    // The plug-in keeps its files (lotes\, integrador_nfse.xml) in the working directory, which is
    // process-wide: every test that touches it runs in this collection, each in a folder of its own,
    // with the city's stand-in on a free port.
    [CollectionDefinition("pasta de trabalho")]
    public class ColecaoPastaDeTrabalho { }

    /// <summary>
    /// Owns one test's environment from construction to Dispose, so it is meant to be used in a
    /// using block that wraps the whole test.
    /// </summary>
    public sealed class Cenario : IDisposable
    {
        public const string CNPJ = "12345678000199";
        private readonly string anterior = Directory.GetCurrentDirectory();
        /// <summary>
        /// A new Guid per scenario gives each test a distinct folder, so leftover files from one
        /// test never reach another.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "plugin_infisc_gif_rtc_" + Guid.NewGuid().ToString("N"));
        public readonly Prefeitura Prefeitura;
        public readonly IPluginSolucao Plugin = new plugin_infisc_gif_rtc();

        public Cenario()
        {
            Directory.CreateDirectory(pasta);
            Directory.SetCurrentDirectory(pasta);
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Prefeitura = new Prefeitura(porta);
            Prefeitura.Inicia();
        }

        /// <summary>
        /// The working directory is restored before the folder is deleted, because that folder is
        /// still the current directory until then; the delete is recursive, so it also removes
        /// lotes and the configurator file.
        /// </summary>
        public void Dispose()
        {
            Prefeitura.Dispose();
            Directory.SetCurrentDirectory(anterior);
            Directory.Delete(pasta, true);
        }

        public string Envia(BeltaroEnviarLoteRpsEnvio envio)
        {
            string resposta = "";
            Plugin.BeltaroEnviarLoteRps(envio, Prefeitura.Url, null, 1, 0, ref resposta);
            return resposta;
        }

        /// <summary>
        /// The relative path resolves inside the scenario's folder, where the plug-in writes lotes;
        /// First-style failure applies here too, as a missing file throws.
        /// </summary>
        public static string Arquivo(string nome)
        {
            return File.ReadAllText(@"lotes\" + nome);
        }

        public static string Valor(XElement documento, string nome)
        {
            return documento.Descendants(Prefeitura.WS + nome).First().Value;
        }

        /// <summary>
        /// Writes the file into the current working folder, so call it after the Cenario exists;
        /// the values are concatenated without XML escaping, and the prestador key is always CNPJ.
        /// </summary>
        public static void GravaConfigurador(string serie, string numeroNotaPrefeitura = "N")
        {
            File.WriteAllText("integrador_nfse.xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Integrador><Prestador><Chave>" + CNPJ + "</Chave>" +
                "<Complemento><Nome>serie</Nome><Valor>" + serie + "</Valor></Complemento>" +
                "<Complemento><Nome>numero_nota_prefeitura</Nome><Valor>" + numeroNotaPrefeitura + "</Valor></Complemento>" +
                "</Prestador></Integrador>");
        }

        private static tcCpfCnpj Documento(string numero)
        {
            // Chooses the choice element by length: the 14-digit CNPJ constant gives Cnpj, while
            // an 11-digit number gives Cpf.
            return new tcCpfCnpj { Item = numero, ItemElementName = numero.Length > 11 ? ItemChoiceType.Cnpj : ItemChoiceType.Cpf };
        }

        // A lot of one RPS (series 1, lot 7) with one service line of 1000.00, INSS 110.00, IR 15.00,
        // PIS 6.50 and COFINS 30.00, ISS not withheld.
        public static BeltaroEnviarLoteRpsEnvio Lote(string numeroRps, string tomador = "98765432000155", string tpRetPisCofins = "1", string observacao = "Suporte mensal.")
        {
            // The same identification object goes into the declaration and both complements, so
            // they all refer to the same RPS.
            tcIdentificacaoRps rps = new tcIdentificacaoRps { Numero = numeroRps, Serie = "1", Tipo = 1 };
            tcEndereco endereco = new tcEndereco { Endereco = "Av. Getúlio Vargas", Numero = "350", Bairro = "Centro", CodigoMunicipio = 4317400, Uf = "rs", Cep = "97700000" };
            tcDadosServico servico = new tcDadosServico
            {
                Valores = new tcValoresDeclaracaoServico { ValorServicos = 1000m, ValorInss = 110m, ValorIr = 15m, ValorPis = 6.5m, ValorCofins = 30m, ValorIss = 50m, Aliquota = 5m, AliquotaPis = 0.65m, AliquotaCofins = 3m },
                IssRetido = 2, ItemListaServico = "1.07", CodigoTributacaoMunicipio = "1.07", CodigoNbs = "1.1502.10.00", Discriminacao = "Suporte",
                CodigoMunicipio = 4317400, CodigoPais = "1058", CST = "1", tpRetPisCofins = tpRetPisCofins
            };
            // The emission date and competence are fixed, so the generated documents come out the
            // same on every run.
            tcInfDeclaracaoPrestacaoServico declaracao = new tcInfDeclaracaoPrestacaoServico
            {
                Rps = new tcInfRps { IdentificacaoRps = rps, DataEmissao = new DateTime(2026, 12, 10, 9, 30, 0) },
                Competencia = new DateTime(2026, 12, 10), Servico = servico, OptanteSimplesNacional = 2, IBSCBS = new tcIBSCBS(),
                Prestador = new tcIdentificacaoPrestador { CpfCnpj = Documento(CNPJ) },
                Tomador = new tcDadosTomador { IdentificacaoTomador = new tcIdentificacaoTomador { CpfCnpj = Documento(tomador) }, RazaoSocial = "Tomador", Endereco = endereco }
            };
            // The servico object is shared between the declaration and ComplementoServicos, so any
            // tpRetPisCofins override reaches both; observacao goes only into the RPS complement.
            return new BeltaroEnviarLoteRpsEnvio
            {
                EnviarLoteRpsEnvio = new EnviarLoteRpsEnvio { LoteRps = new tcLoteRps { NumeroLote = "7", CpfCnpj = Documento(CNPJ), QuantidadeRps = 1, ListaRps = new[] { new tcDeclaracaoPrestacaoServico { InfDeclaracaoPrestacaoServico = declaracao } } } },
                ComplementoLote = new tcComplementoLote { DadosPrestador = new tcDadosPrestador { RazaoSocial = "Prestador", Endereco = endereco, IdentificacaoPrestador = new tcIdentificacaoPrestador() }, NomeMunicipioPrestador = "Santiago" },
                ComplementoRps = new[] { new tcComplementoRps { IdentificacaoRps = rps, Observacao = observacao } },
                ComplementoServicos = new[] { new tcComplementoServico { IdentificacaoRps = rps, SeqServico = "1", Servico = servico } },
                Ambiente = "h"
            };
        }
    }
}
