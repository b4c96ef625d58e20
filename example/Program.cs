// The host's part and no more: reads a request file, creates the plug-in, calls one IPluginSolucao
// member and prints the reply. Usage: OPERATION URL FILE (versao takes neither; validar-serie takes SERIES CNPJ).
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;
using plugins;

namespace example
{
    public static class Program
    {
        /// <summary>
        /// Reads the whole file at path arquivo and deserializes it as T with XmlSerializer,
        /// disposing the reader when the return completes; a missing file or XML that doesn't fit T
        /// throws out of Main.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (StreamReader leitor = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
        }

        public static int Main(string[] args)
        {
            // the host's machine runs under pt-BR
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("pt-BR");
            // DefaultThreadCurrentCulture covers threads that have not set their own culture, so
            // the running main thread is also assigned pt-BR to make the plug-in's number and date
            // formatting use it.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;

            IPluginSolucao plugin = new plugin_infisc_gif_rtc();
            string resposta = "";
            string operacao = args.Length > 0 ? args[0] : "";
            // Every operation other than versao needs two more arguments, validar-serie included
            // (SERIE and CNPJ). With fewer, operacao is blanked so the switch falls to the usage
            // message; for example, "enviar URL" has two arguments, prints usage and returns 1.
            if (operacao != "versao" && args.Length < 3)
                operacao = "";

            switch (operacao)
            {
                case "versao":
                    string versao = "", producao = "", homologacao = "";
                    plugin.Versao(ref versao);
                    plugin.RetornaURLs(ref producao, ref homologacao);
                    resposta = "versao: " + versao + "\nproducao: " + producao + "\nhomologacao: " + homologacao;
                    break;
                case "enviar-sincrono":
                    // Each file-based operation passes args[1] as the URL and the request
                    // deserialized from args[2], plus the same fixed null, 1, 0 values; the reply
                    // comes back through ref resposta.
                    plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "enviar":
                    plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "consultar-lote":
                    plugin.BeltaroConsultarLoteRps(Le<ConsultarLoteRpsEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "consultar-rps":
                    plugin.BeltaroConsultarNfsePorRps(Le<ConsultarNfseRpsEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "consultar-nfse":
                    plugin.BeltaroConsultarNfseFaixa(Le<ConsultarNfseFaixaEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "cancelar":
                    plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[2]), args[1], null, 1, 0, ref resposta);
                    break;
                case "validar-serie":
                    string serieConfigurador = "";
                    // A true result from ValidaSerie is printed as "(diferente)", and false as
                    // "(igual)".
                    bool diferente = plugin.ValidaSerie(args[1], args[2], ref serieConfigurador);
                    resposta = "serie do configurador: " + serieConfigurador + (diferente ? " (diferente)" : " (igual)");
                    break;
                default:
                    Console.Error.WriteLine("uso: versao | validar-serie SERIE CNPJ | OPERACAO URL ARQUIVO, OPERACAO: enviar-sincrono, enviar, consultar-lote, consultar-rps, consultar-nfse, cancelar");
                    // Exits with 1 and prints nothing on standard output; 0 is returned only after
                    // a reply is printed.
                    return 1;
            }
            Console.WriteLine(resposta);
            return 0;
        }
    }
}
