/*
 * Checks the plugin's fixed answers through the IPluginSolucao interface: the version, the service
 * URLs, the unimplemented synchronous send, and series validation against the configurator file
 * written by Cenario.
 */
using nfsecomum;
using plugins;
using Xunit;

namespace tests
{
    [Collection("pasta de trabalho")]
    public class PluginTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh plugin.
        /// </summary>
        private readonly IPluginSolucao plugin = new plugin_infisc_gif_rtc();

        [Fact]
        public void Versao_e_4()
        {
            string versao = "";
            plugin.Versao(ref versao);
            Assert.Equal("4", versao);
        }

        [Fact]
        public void RetornaURLs_da_producao_e_homologacao()
        {
            string producao = "", homologacao = "";
            plugin.RetornaURLs(ref producao, ref homologacao);
            Assert.StartsWith("https://nfse.", producao);
            Assert.StartsWith("https://nfsehomol.", homologacao);
        }

        [Fact]
        public void EnviarLoteRpsSincrono_nao_implementado()
        {
            string resposta = "";
            // An empty request and an unreachable address are enough here, because the expected
            // answer is an error list naming the method.
            plugin.BeltaroEnviarLoteRpsSincrono(new BeltaroEnviarLoteRpsEnvio(), "http://127.0.0.1:1/", null, 1, 0, ref resposta);
            Assert.Contains("<ListaMensagemRetorno", resposta);
            Assert.Contains("EnviarLoteRpsSincrono", resposta);
        }

        [Fact]
        public void ValidaSerie_compara_com_o_configurador()
        {
            using (new Cenario())
            {
                Cenario.GravaConfigurador("7");
                string serieConfigurador = "";
                // With 7 configured, series 1 gives true and reports 7, while a padded 7 gives
                // false.
                Assert.True(plugin.ValidaSerie("1", Cenario.CNPJ, ref serieConfigurador));
                Assert.Equal("7", serieConfigurador);
                Assert.False(plugin.ValidaSerie(" 7 ", Cenario.CNPJ, ref serieConfigurador));
            }
        }
    }
}
