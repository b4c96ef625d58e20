/*
 * Sends RPS lots through the plugin to the simulated city service and checks the text answer, the
 * files the plugin writes, and what the service recorded in Prefeitura.Notas. Most tests build the
 * lot with Cenario.Lote, varying the tomador document, the PIS/COFINS retention code or the note
 * text. They then read values from the recorded document with Cenario.Valor. The last tests call
 * the response parser and the value formatter directly on hand-built SOAP envelopes.
 */
using System.Linq;
using System.Xml.Linq;
using nfsecomum;
using plugins;
using prefeitura;
using Xunit;

namespace tests
{
    [Collection("pasta de trabalho")]
    public class EnvioTests
    {
        [Fact]
        public void EnviarLoteRps_envia_o_lote_e_grava_os_arquivos()
        {
            using (Cenario cenario = new Cenario())
            {
                string resposta = cenario.Envia(Cenario.Lote("45"));

                Assert.Contains("<NumeroLote>7</NumeroLote>", resposta);
                Assert.Contains("<Protocolo>1</Protocolo>", resposta);
                // After the send, CNPJ.1 maps protocol 1 to series.number 1.45, and CNPJ.1.45
                // holds the note key.
                Assert.Equal("1.45", Cenario.Arquivo(Cenario.CNPJ + ".1").Trim());
                // the key: state code, CNPJ, model 98, series padded right to 3, note and lot padded left to 9
                string chave = "43" + Cenario.CNPJ + "98" + "100" + "000000045" + "000000007";
                Assert.Equal(chave, Cenario.Arquivo(Cenario.CNPJ + ".1.45").Trim());

                Nota nota = Assert.Single(cenario.Prefeitura.Notas);
                Assert.Equal(chave, nota.RefNF);
                Assert.Equal("45", nota.Numero);
                Assert.Equal("1000.00", Cenario.Valor(nota.Documento, "vServ"));
                Assert.Equal("11.00", Cenario.Valor(nota.Documento, "pRetINSS"));
                // With INSS 110.00 and IR 15.00 as in the CPF test and PIS 6.50 here, the 838.50
                // below implies COFINS of 30.00: 1000.00 less 110.00, 15.00, 6.50 and 30.00.
                Assert.Equal("6.50", Cenario.Valor(nota.Documento.Element(Prefeitura.WS + "infNFSe").Element(Prefeitura.WS + "total"), "vRetPISPASEP"));
                // net of INSS, IR, PIS and COFINS (retained for a CNPJ tomador)
                Assert.Equal("838.50", Cenario.Valor(nota.Documento, "vtLiq"));
                // the tomador has no foreign tax id
                Assert.Empty(nota.Documento.Descendants(Prefeitura.WS + "NIF"));
            }
        }

        [Fact]
        public void Lote_recusado_pela_prefeitura_da_a_mensagem_do_mot()
        {
            using (Cenario cenario = new Cenario())
            {
                cenario.Envia(Cenario.Lote("45"));
                // The first send already took number 45 in series 1. Resending it must come back
                // with the service's mot and no protocol, leaving one recorded note.
                string resposta = cenario.Envia(Cenario.Lote("45"));

                Assert.Contains("<MensagemRetorno>", resposta);
                Assert.Contains("Número de NFS-e 45 já utilizado na série 1.", resposta);
                Assert.DoesNotContain("<Protocolo>", resposta);
                Assert.Single(cenario.Prefeitura.Notas);
            }
        }

        [Fact]
        public void tpRetPisCofins_vazio_recusa_com_E99_sem_enviar()
        {
            // An empty retention code must be refused with E99 before any request is made.
            string resposta = "";
            // nothing listens there: a send would throw
            new plugin_infisc_gif_rtc().BeltaroEnviarLoteRps(Cenario.Lote("45", tpRetPisCofins: ""), "http://127.0.0.1:1/", null, 1, 0, ref resposta);
            Assert.Contains("<Codigo>E99</Codigo>", resposta);
        }

        [Fact]
        public void Tomador_com_CPF_nao_retem_PIS_COFINS_e_observacao_longa_vira_fatias()
        {
            using (Cenario cenario = new Cenario())
            {
                // code 0 leaves retention to the tomador's document
                cenario.Envia(Cenario.Lote("46", tomador: "12345678909", tpRetPisCofins: "0", observacao: new string('a', 600)));

                XElement nfse = Assert.Single(cenario.Prefeitura.Notas).Documento.Element(Prefeitura.WS + "infNFSe");
                Assert.Equal("0", Cenario.Valor(nfse.Element(Prefeitura.WS + "total"), "vRetPISPASEP"));
                Assert.Equal("0", Cenario.Valor(nfse, "vRetCOFINS"));
                // 1000.00 less INSS 110.00 and IR 15.00
                Assert.Equal("875.00", Cenario.Valor(nfse, "vtLiq"));
                // A 600-character note is cut into infAdic pieces of at most 256: 256 + 256 + 88.
                Assert.Equal(new[] { 256, 256, 88 }, nfse.Elements(Prefeitura.WS + "infAdic").Select(e => e.Value.Length));
            }
        }

        [Fact]
        public void Codigo_1_retem_PIS_COFINS_mesmo_com_tomador_CPF()
        {
            using (Cenario cenario = new Cenario())
            {
                // Code 1 forces PIS and COFINS retention, so a CPF tomador gets the same 838.50
                // net as the CNPJ case.
                cenario.Envia(Cenario.Lote("46", tomador: "12345678909", tpRetPisCofins: "1"));

                XElement nfse = Assert.Single(cenario.Prefeitura.Notas).Documento.Element(Prefeitura.WS + "infNFSe");
                Assert.Equal("6.50", Cenario.Valor(nfse.Element(Prefeitura.WS + "total"), "vRetPISPASEP"));
                Assert.Equal("838.50", Cenario.Valor(nfse, "vtLiq"));
            }
        }

        [Fact]
        public void Lote_com_dois_RPS_da_a_cada_nota_so_os_seus_servicos()
        {
            using (Cenario cenario = new Cenario())
            {
                BeltaroEnviarLoteRpsEnvio envio = Cenario.Lote("45"), outro = Cenario.Lote("46");
                // The RPS list and both complement arrays are concatenated in the same order, and
                // the count is raised to 2. Note 45 must then carry only its own single det.
                envio.EnviarLoteRpsEnvio.LoteRps.QuantidadeRps = 2;
                envio.EnviarLoteRpsEnvio.LoteRps.ListaRps = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps.Concat(outro.EnviarLoteRpsEnvio.LoteRps.ListaRps).ToArray();
                envio.ComplementoRps = envio.ComplementoRps.Concat(outro.ComplementoRps).ToArray();
                envio.ComplementoServicos = envio.ComplementoServicos.Concat(outro.ComplementoServicos).ToArray();

                Assert.Contains("<Protocolo>1</Protocolo>", cenario.Envia(envio));
                XElement nfse = cenario.Prefeitura.Notas.First(n => n.Numero == "45").Documento.Element(Prefeitura.WS + "infNFSe");
                Assert.Single(nfse.Elements(Prefeitura.WS + "det"));
            }
        }

        [Fact]
        public void FormataValor_sob_pt_BR()
        {
            // The amount must use a dot and two decimals, not the comma of a pt-BR culture.
            Assert.Equal("1234.50", new plugin_infisc_gif_rtc().FormataValor(1234.5m));
        }

        [Fact]
        public void VerificaRetornoOK_encurta_mot_longo_com_the_value()
        {
            // This long mot is expected to lose the quoted value after "the value", which leaves
            // two spaces where the value was.
            string mot = new string('x', 190) + " the value 'ABCDEFGHIJ' is not valid";
            // As in the other parser tests, the confirmaLote markup becomes escaped text inside
            // the response element.
            string resp = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                new XElement(Prefeitura.WS + "enviarLoteNotasResponse",
                    "<confirmaLote><sit>200</sit><mot>" + mot + "</mot></confirmaLote>") + "</soap:Body></soap:Envelope>";
            string lote = "", motivo = "";

            Assert.False(new plugin_infisc_gif_rtc().VerificaRetornoOK(resp, ref lote, ref motivo));
            Assert.Equal(new string('x', 190) + " the value  is not valid", motivo);
        }

        [Fact]
        public void VerificaRetornoOK_le_mot_com_e_comercial()
        {
            string resp = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                new XElement(Prefeitura.WS + "enviarLoteNotasResponse",
                    "<confirmaLote><sit>200</sit><mot>Tomador R&amp;S Ltda sem endereço</mot></confirmaLote>") + "</soap:Body></soap:Envelope>";
            string lote = "", motivo = "";

            Assert.False(new plugin_infisc_gif_rtc().VerificaRetornoOK(resp, ref lote, ref motivo));
            Assert.Equal("Tomador R&S Ltda sem endereço", motivo);
        }
    }
}
