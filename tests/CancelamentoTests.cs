using nfsecomum;
using nfsetipos;
using prefeitura;
using Xunit;

namespace tests
{
    [Collection("pasta de trabalho")]
    public class CancelamentoTests
    {
        /// <summary>
        /// Only the number and the CNPJ vary from test to test; the municipal registration and the
        /// city code stay fixed.
        /// </summary>
        private static string Cancela(Cenario cenario, string numero)
        {
            tcIdentificacaoNfse nfse = new tcIdentificacaoNfse
            {
                Numero = numero, InscricaoMunicipal = "45678", CodigoMunicipio = 4317400,
                CpfCnpj = new tcCpfCnpj { Item = Cenario.CNPJ, ItemElementName = ItemChoiceType.Cnpj }
            };
            BeltaroCancelarNfseEnvio envio = new BeltaroCancelarNfseEnvio { CancelarNfseEnvio = new CancelarNfseEnvio { Pedido = new tcPedidoCancelamento { InfPedidoCancelamento = new tcInfPedidoCancelamento { IdentificacaoNfse = nfse } } } };
            string resposta = "";
            cenario.Plugin.BeltaroCancelarNfse(envio, cenario.Prefeitura.Url, null, 1, 0, ref resposta);
            return resposta;
        }

        // send, then the batch query that writes lotes\CNPJ.45 with the city's key
        private static void EnviaEConsulta(Cenario cenario)
        {
            cenario.Envia(Cenario.Lote("45"));
            string resposta = "";
            ConsultarLoteRpsEnvio consulta = new ConsultarLoteRpsEnvio { Protocolo = "1", Prestador = new tcIdentificacaoPrestador { CpfCnpj = new tcCpfCnpj { Item = Cenario.CNPJ, ItemElementName = ItemChoiceType.Cnpj } } };
            cenario.Plugin.BeltaroConsultarLoteRps(consulta, cenario.Prefeitura.Url, null, 1, 0, ref resposta);
        }

        [Fact]
        public void CancelarNfse_cancela_com_a_chave_do_arquivo()
        {
            using (Cenario cenario = new Cenario())
            {
                EnviaEConsulta(cenario);
                string resposta = Cancela(cenario, "45");

                // Single also proves that exactly one note was stored, and that this note is the
                // one marked cancelled.
                Assert.True(Assert.Single(cenario.Prefeitura.Notas).Cancelada);
                Assert.Contains("<CodigoCancelamento>2</CodigoCancelamento>", resposta);
                Assert.Contains("<Numero>45</Numero>", resposta);
                Assert.Contains("<Cnpj>" + Cenario.CNPJ + "</Cnpj>", resposta);
            }
        }

        [Fact]
        public void CancelarNfse_sem_chave_inutiliza_o_numero()
        {
            using (Cenario cenario = new Cenario())
            {
                // No lot is sent, so no lotes file exists for this number; the configurator
                // supplies series 3 for the inutilização.
                Cenario.GravaConfigurador("3");
                string resposta = Cancela(cenario, "0099");

                Nota inutilizada = Assert.Single(cenario.Prefeitura.Inutilizadas);
                // The number arrives as "99" rather than "0099", and the series comes from the
                // configurator.
                Assert.Equal((Cenario.CNPJ, "3", "99"), (inutilizada.Cnpj, inutilizada.Serie, inutilizada.Numero));
                Assert.Contains("<CodigoCancelamento>5</CodigoCancelamento>", resposta);
                Assert.Contains("<Numero>99</Numero>", resposta);
                // Nothing was sent in this test, so the note list must stay empty.
                Assert.Empty(cenario.Prefeitura.Notas);
            }
        }

        [Fact]
        public void Cancelar_duas_vezes_da_a_recusa_da_prefeitura()
        {
            using (Cenario cenario = new Cenario())
            {
                EnviaEConsulta(cenario);
                Cancela(cenario, "45");
                string resposta = Cancela(cenario, "45");

                Assert.Contains("<Codigo>C02</Codigo>", resposta);
                Assert.Contains("<Mensagem>NFS-e de chave 431234567800019998100000000045000000007 já está cancelada.</Mensagem>", resposta);
                // A refusal must carry no cancellation return at all.
                Assert.DoesNotContain("<RetCancelamento", resposta);
            }
        }
    }
}
