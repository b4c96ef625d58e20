using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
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
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
        }
    }

    // The plug-in keeps its files (lotes\, integrador_nfse.xml) in the working directory, which
    // is process-wide: every test that touches it runs in this collection, in a folder of its own.
    public class PastaDeTrabalho : IDisposable
    {
        private readonly string anterior = Directory.GetCurrentDirectory();
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), "plugin_infisc_gif_rtc_" + Guid.NewGuid().ToString("N"));

        public PastaDeTrabalho()
        {
            Directory.CreateDirectory(Pasta);
            Directory.SetCurrentDirectory(Pasta);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(anterior);
            Directory.Delete(Pasta, true);
        }

        public static void GravaConfigurador(string cnpj, string serie, string numeroNotaPrefeitura = "N")
        {
            File.WriteAllText("integrador_nfse.xml",
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Integrador><Prestador><Chave>" + cnpj + "</Chave>" +
                "<Complemento><Nome>serie</Nome><Valor>" + serie + "</Valor></Complemento>" +
                "<Complemento><Nome>numero_nota_prefeitura</Nome><Valor>" + numeroNotaPrefeitura + "</Valor></Complemento>" +
                "</Prestador></Integrador>");
        }
    }

    [CollectionDefinition("pasta de trabalho")]
    public class ColecaoPastaDeTrabalho : ICollectionFixture<PastaDeTrabalho> { }
}
