/*
 * Exercises the query side of the plugin against the simulated city service set up by Cenario.
 * Most tests first send lot 45 with Cenario.Envia, then query it by protocol, by RPS or by number
 * range, and read the XML answer through Valores. The number-range test needs the file that the
 * protocol query writes, so that call must come first. The remaining tests call the response
 * parser, the CompNfse builder and the number helpers directly.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using nfsetipos;
using plugins;
using prefeitura;
using Xunit;

namespace tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which keeps them from racing over files
    /// the plugin writes in the working directory, such as the lotes folder.
    /// </summary>
    [Collection("pasta de trabalho")]
    public class ConsultaTests
    {
        /// <summary>
        /// Access key the tests expect for note 45 of the lot built by Cenario.Lote("45"), both as
        /// CodigoVerificacao and in the lot file.
        /// </summary>
        private const string CHAVE = "431234567800019998100000000045000000007";

        private static tcIdentificacaoPrestador Prestador()
        {
            return new tcIdentificacaoPrestador { CpfCnpj = new tcCpfCnpj { Item = Cenario.CNPJ, ItemElementName = ItemChoiceType.Cnpj } };
        }

        /// <summary>
        /// Protocol "1" is the one the scenario gives the first lot sent, as EnvioTests asserts;
        /// the answer comes back through the ref string.
        /// </summary>
        private static string ConsultaLote(Cenario cenario, string protocolo)
        {
            string resposta = "";
            cenario.Plugin.BeltaroConsultarLoteRps(new ConsultarLoteRpsEnvio { Prestador = Prestador(), Protocolo = protocolo }, cenario.Prefeitura.Url, null, 1, 0, ref resposta);
            return resposta;
        }

        /// <summary>
        /// Returns the text of each element whose local name equals the last path entry and whose
        /// nearest ancestors, read outermost first, equal the rest of the path, ignoring
        /// namespaces. For ("IdentificacaoRps", "Numero") only a Numero whose parent is
        /// IdentificacaoRps matches, so the InfNfse Numero is left out; an element with too few
        /// ancestors never matches, and no match gives an empty array.
        /// </summary>
        private static string[] Valores(string resposta, params string[] caminho)
        {
            return XDocument.Parse(resposta).Descendants().Where(e => e.Name.LocalName == caminho.Last()
                && e.Ancestors().Select(a => a.Name.LocalName).Take(caminho.Length - 1).Reverse().SequenceEqual(caminho.Take(caminho.Length - 1)))
                .Select(e => e.Value).ToArray();
        }

        [Fact]
        public void ConsultarLoteRps_responde_o_CompNfse_e_grava_o_arquivo_da_nota()
        {
            using (Cenario cenario = new Cenario())
            {
                cenario.Envia(Cenario.Lote("45"));
                string resposta = ConsultaLote(cenario, "1");

                Assert.Equal(new[] { "45" }, Valores(resposta, "ListaNfse", "CompNfse", "Nfse", "InfNfse", "Numero"));
                Assert.Equal(new[] { CHAVE }, Valores(resposta, "InfNfse", "CodigoVerificacao"));
                Assert.Equal(new[] { "45" }, Valores(resposta, "IdentificacaoRps", "Numero"));
                Assert.Equal(new[] { "1" }, Valores(resposta, "IdentificacaoRps", "Serie"));
                // The lot file holds series.number on its first line, then the key twice.
                Assert.Equal(new[] { "1.45", CHAVE, CHAVE }, File.ReadAllLines(@"lotes\" + Cenario.CNPJ + ".45"));
            }
        }

        [Fact]
        public void ConsultarNfsePorRps_acha_a_nota()
        {
            using (Cenario cenario = new Cenario())
            {
                cenario.Envia(Cenario.Lote("45"));
                string resposta = "";
                // The series is sent padded with spaces, and the note is still expected to be
                // found.
                ConsultarNfseRpsEnvio envio = new ConsultarNfseRpsEnvio { Prestador = Prestador(), IdentificacaoRps = new tcIdentificacaoRps { Numero = "45", Serie = " 1 " } };
                cenario.Plugin.BeltaroConsultarNfsePorRps(envio, cenario.Prefeitura.Url, null, 1, 0, ref resposta);

                Assert.Equal(new[] { "45" }, Valores(resposta, "ConsultarNfseRpsResposta", "CompNfse", "Nfse", "InfNfse", "Numero"));
                Assert.Equal(new[] { CHAVE }, Valores(resposta, "InfNfse", "CodigoVerificacao"));
            }
        }

        [Fact]
        public void ConsultarNfseFaixa_acha_a_nota_pelo_arquivo()
        {
            using (Cenario cenario = new Cenario())
            {
                cenario.Envia(Cenario.Lote("45"));
                // the batch query writes lotes\CNPJ.45, which the query by number reads
                ConsultaLote(cenario, "1");
                ConsultarNfseFaixaEnvio envio = new ConsultarNfseFaixaEnvio { Prestador = Prestador(), Faixa = new tcFaixa { NumeroNfseInicial = "45" } };
                string resposta = "";
                cenario.Plugin.BeltaroConsultarNfseFaixa(envio, cenario.Prefeitura.Url, null, 1, 0, ref resposta);

                Assert.Equal(new[] { "45" }, Valores(resposta, "ListaNfse", "CompNfse", "Nfse", "InfNfse", "Numero"));
                Assert.Equal(new[] { CHAVE }, Valores(resposta, "InfNfse", "CodigoVerificacao"));
            }
        }

        [Fact]
        public void Protocolo_desconhecido_da_o_mot_da_prefeitura_em_Codigo_e_Mensagem()
        {
            using (Cenario cenario = new Cenario())
            {
                // No lot was sent, so protocol 9 is unknown and the service's refusal must surface
                // as Codigo and Mensagem.
                string resposta = ConsultaLote(cenario, "9");

                Assert.Equal(new[] { "L01" }, Valores(resposta, "ListaMensagemRetorno", "MensagemRetorno", "Codigo"));
                Assert.Equal(new[] { "Lote 9 não encontrado para o CNPJ " + Cenario.CNPJ + "." }, Valores(resposta, "MensagemRetorno", "Mensagem"));
            }
        }

        [Fact]
        public void VerificaRetornoOKRetChaveAcesso_recusa_nota_com_sit_200_em_lote_100()
        {
            // The lot result is passed as the text of the response element, so XElement escapes
            // its markup and the method must read the escaped XML. The lot says sit 100 while its
            // note says 200; that pair must be refused, yet the key K is still read.
            string resp = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                new XElement(Prefeitura.WS + "obterCriticaLoteResponse",
                    "<resultadoLote><sit>100</sit><NFSe><chvAcessoNFSe>K</chvAcessoNFSe><sit>200</sit></NFSe></resultadoLote>") + "</soap:Body></soap:Envelope>";
            string chave = "", chaveNacional = "", numeroNacional = "";

            Assert.False(new plugin_infisc_gif_rtc().VerificaRetornoOKRetChaveAcesso(resp, ref chave, ref chaveNacional, ref numeroNacional));
            Assert.Equal("K", chave);
        }

        [Fact]
        public void MontaCompNfse_sem_serie_na_resposta()
        {
            using (new Cenario())
            {
                // Series 1 is configured, but the response has no series element, and an empty
                // Serie is expected.
                Cenario.GravaConfigurador("1");
                string comp = new plugin_infisc_gif_rtc().MontaCompNfse("<NFSe><nNFS-e>45</nNFS-e><dhRecbto>2026-12-10 09:30:00</dhRecbto></NFSe>", Cenario.CNPJ, CHAVE, "", "45");

                Assert.Equal(new[] { "" }, Valores(comp, "IdentificacaoRps", "Serie"));
                Assert.Equal(new[] { "45" }, Valores(comp, "InfNfse", "Numero"));
            }
        }

        [Fact]
        public void montaNumeroSerie_com_e_sem_ponto()
        {
            string numero = "", serie = "9";
            // With a dot the value splits as series.number: "1.123" gives number 123 and series 1.
            plugin_infisc_gif_rtc.montaNumeroSerie("1.123", ref numero, ref serie);
            Assert.Equal(("123", "1"), (numero, serie));

            serie = "9";
            // Without a dot the value is trimmed into the number, and the series keeps its prior
            // 9.
            plugin_infisc_gif_rtc.montaNumeroSerie(" 77 ", ref numero, ref serie);
            Assert.Equal(("77", "9"), (numero, serie));
        }

        [Fact]
        public void retornaNumeroNfse_corta_numero_longo()
        {
            // Leading zeros are dropped, and the longer value also loses its leading digits:
            // 202400000123 gives 123.
            Assert.Equal("123", plugin_infisc_gif_rtc.retornaNumeroNfse("202400000123"));
            Assert.Equal("45", plugin_infisc_gif_rtc.retornaNumeroNfse("00045"));
        }
    }
}
