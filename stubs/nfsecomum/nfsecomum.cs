// Stand-in for the host's library nfsecomum: the plug-in interface the host calls, its log, its
// common replies and the host's request envelopes (the ABRASF request plus the host's complements).
// Only the members the plug-in uses.
using System;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using nfsetipos;

namespace nfsecomum
{
    public interface IPluginSolucao
    {
        void Versao(ref string versao);
        void RetornaURLs(ref string producao, ref string homologacao);
        void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
        bool ValidaSerie(string serieEnvioDMS, string cnpj, ref string serieConfigurador);
        void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
        void BeltaroConsultarLoteRps(ConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
        void BeltaroConsultarNfsePorRps(ConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
        void BeltaroConsultarNfseFaixa(ConsultarNfseFaixaEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
        void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta);
    }

    public static class Log
    {
        public static void WriteLine(string texto)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + texto);
        }
    }

    public static class Rotinas
    {
        public static string OperacaoNaoImplementada(string operacao)
        {
            return "<ListaMensagemRetorno xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" +
                "<MensagemRetorno>" +
                "<Codigo>9999</Codigo>" +
                "<Mensagem>Operação " + SecurityElement.Escape(operacao) + " não implementada para este município.</Mensagem>" +
                "<Correcao>Utilize a operação disponível para o município.</Correcao>" +
                "</MensagemRetorno>" +
                "</ListaMensagemRetorno>";
        }
    }

    public class tcComplementoLote
    {
        public tcDadosPrestador DadosPrestador { get; set; }
        public string NomeMunicipioPrestador { get; set; }
    }

    public class tcComplementoRps
    {
        public tcIdentificacaoRps IdentificacaoRps { get; set; }
        public string NomeMunicipioTomador { get; set; }
        public string InscricaoEstadualTomador { get; set; }
        public string NomePais { get; set; }
        public string Observacao { get; set; }
    }

    public class tcComplementoServico
    {
        public tcIdentificacaoRps IdentificacaoRps { get; set; }
        public string SeqServico { get; set; }
        public tcDadosServico Servico { get; set; }
    }

    public class BeltaroEnviarLoteRpsEnvio
    {
        public EnviarLoteRpsEnvio EnviarLoteRpsEnvio { get; set; }
        public tcComplementoLote ComplementoLote { get; set; }
        [XmlElement("ComplementoRps")]
        public tcComplementoRps[] ComplementoRps { get; set; }
        [XmlElement("ComplementoServicos")]
        public tcComplementoServico[] ComplementoServicos { get; set; }
        public string Ambiente { get; set; }
    }

    public class BeltaroCancelarNfseEnvio
    {
        public CancelarNfseEnvio CancelarNfseEnvio { get; set; }
    }
}
