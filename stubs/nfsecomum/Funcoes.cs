// Stand-in for the host's library Funcoes: generic helpers over the request and over the
// configurator file integrador_nfse.xml of the working directory. Only the members the plug-in uses.
using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Xml;
using nfsecomum;

namespace Funcoes
{
    public static class FunGenericas
    {
        private const string CONFIGURADOR = "integrador_nfse.xml";

        // One element per provider: its first child holds the key (the CNPJ), and its
        // <Complemento><Nome/><Valor/></Complemento> children hold the provider's settings.
        private static string BuscaComplemento(string cnpj, string nome)
        {
            if (!File.Exists(CONFIGURADOR))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(CONFIGURADOR);
            foreach (XmlNode prestador in doc.DocumentElement.ChildNodes)
            {
                if (prestador.FirstChild == null || prestador.FirstChild.InnerText.Trim() != cnpj)
                    continue;
                foreach (XmlNode complemento in prestador.ChildNodes)
                {
                    if (complemento.LocalName == "Complemento" && complemento["Nome"] != null
                        && complemento["Nome"].InnerText.Trim() == nome && complemento["Valor"] != null)
                        return complemento["Valor"].InnerText;
                }
            }
            return "";
        }

        public static string BuscaChaveConfigurador(string cnpj)
        {
            return BuscaComplemento(cnpj, "serie");
        }

        public static bool CarregaParamNumeroNotaPrefeitura(string cnpj)
        {
            return BuscaComplemento(cnpj, "numero_nota_prefeitura").Trim().Equals("S", StringComparison.OrdinalIgnoreCase);
        }

        public static string BuscaCampoComplementoRps(BeltaroEnviarLoteRpsEnvio envio, string campo, string numero, string serie, sbyte tipo)
        {
            if (envio.ComplementoRps == null)
                return "";
            PropertyInfo propriedade = typeof(tcComplementoRps).GetProperty(campo);
            foreach (tcComplementoRps complemento in envio.ComplementoRps)
            {
                if (complemento == null || complemento.IdentificacaoRps == null || propriedade == null)
                    continue;
                if (complemento.IdentificacaoRps.Numero == numero && complemento.IdentificacaoRps.Serie == serie
                    && complemento.IdentificacaoRps.Tipo == tipo)
                    return Convert.ToString(propriedade.GetValue(complemento)) ?? "";
            }
            return "";
        }

        public static string MontaTagNfseXml(string xml)
        {
            return "<NfseXml>" + SecurityElement.Escape(xml) + "</NfseXml>";
        }

        public static string MontaTagChaveNfse(string chave)
        {
            return "<ChaveNfse>" + SecurityElement.Escape(chave) + "</ChaveNfse>";
        }
    }
}
