// Stand-in for the host's library nfsetipos: the ABRASF request types that the host hands to the plug-in.
// Only the members the plug-in reads, as plain public properties, so that XmlSerializer reads a request from a file.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace nfsetipos
{
    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType { Cpf, Cnpj }

    [XmlType(IncludeInSchema = false)]
    public enum tcTipoDocumentoIdentificacao { CNPJ, CPF, NIF, cNaoNIF }

    [XmlType(IncludeInSchema = false)]
    public enum tcDocumentosChoiceType
    {
        [XmlEnum("dFeNacional")] Item_DFe,
        [XmlEnum("docFiscalOutro")] Item1,
        [XmlEnum("docOutro")] Item2
    }

    public class tcCpfCnpj
    {
        [XmlElement("Cpf")]
        [XmlElement("Cnpj")]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    public class tcEndereco
    {
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public int CodigoMunicipio { get; set; }
        public string Uf { get; set; }
        public int CodigoPais { get; set; }
        public string Cep { get; set; }
    }

    public class tcContato
    {
        public string Telefone { get; set; }
        public string Email { get; set; }
    }

    public class tcIdentificacaoPrestador
    {
        public tcCpfCnpj CpfCnpj { get; set; }
        public string InscricaoMunicipal { get; set; }
    }

    public class tcDadosPrestador
    {
        public tcIdentificacaoPrestador IdentificacaoPrestador { get; set; }
        public string RazaoSocial { get; set; }
        public string NomeFantasia { get; set; }
        public tcEndereco Endereco { get; set; }
        public tcContato Contato { get; set; }
    }

    public class tcIdentificacaoTomador
    {
        public tcCpfCnpj CpfCnpj { get; set; }
        public string InscricaoMunicipal { get; set; }
    }

    public class tcDadosTomador
    {
        public tcIdentificacaoTomador IdentificacaoTomador { get; set; }
        public string RazaoSocial { get; set; }
        public tcEndereco Endereco { get; set; }
        public tcContato Contato { get; set; }
    }

    public class tcIdentificacaoIntermediario
    {
        public tcCpfCnpj CpfCnpj { get; set; }
    }

    public class tcDadosIntermediario
    {
        public tcIdentificacaoIntermediario IdentificacaoIntermediario { get; set; }
    }

    public class tcIdentificacaoRps
    {
        public string Numero { get; set; }
        public string Serie { get; set; }
        public sbyte Tipo { get; set; }
    }

    public class tcInfRps
    {
        public tcIdentificacaoRps IdentificacaoRps { get; set; }
        public DateTime DataEmissao { get; set; }
    }

    public class tcValoresDeclaracaoServico
    {
        public decimal ValorServicos { get; set; }
        public decimal DescontoIncondicionado { get; set; }
        public decimal ValorPis { get; set; }
        public decimal ValorCofins { get; set; }
        public decimal ValorInss { get; set; }
        public decimal ValorIr { get; set; }
        public decimal ValorCsll { get; set; }
        public decimal ValorIss { get; set; }
        public decimal Aliquota { get; set; }
        public decimal AliquotaPis { get; set; }
        public decimal AliquotaCofins { get; set; }
    }

    public class tcDadosServico
    {
        public tcValoresDeclaracaoServico Valores { get; set; }
        public sbyte IssRetido { get; set; }
        public string ItemListaServico { get; set; }
        public string CodigoTributacaoMunicipio { get; set; }
        public string CodigoNbs { get; set; }
        public string Discriminacao { get; set; }
        public int CodigoMunicipio { get; set; }
        public string CodigoPais { get; set; }
        public string CST { get; set; }
        public string tpRetPisCofins { get; set; }
        public tcIBSCBSServico IBSCBS { get; set; }
    }

    public class tcGRed
    {
        public decimal? pRedAliq { get; set; }
        public decimal? pAliqEfet { get; set; }
    }

    public class tcGIBSUF
    {
        public decimal? pIBSUF { get; set; }
        public tcGRed gRed { get; set; }
    }

    public class tcGIBSMun
    {
        public decimal? pIBSMun { get; set; }
        public tcGRed gRed { get; set; }
    }

    public class tcGCBS
    {
        public decimal? pCBS { get; set; }
        public tcGRed gRed { get; set; }
    }

    public class tcGTribRegularServico
    {
        public decimal? pAliqEfetRegIBSUF { get; set; }
        public decimal? vTribRegIBSUF { get; set; }
        public decimal? pAliqEfetRegIBSMun { get; set; }
        public decimal? vTribRegIBSMun { get; set; }
        public decimal? pAliqEfetRegCBS { get; set; }
        public decimal? vTribRegCBS { get; set; }
    }

    public class tcGTribCompraGov
    {
        public decimal? pAliqIBSUF { get; set; }
        public decimal? vTribIBSUF { get; set; }
        public decimal? pAliqIBSMun { get; set; }
        public decimal? vTribIBSMun { get; set; }
        public decimal? pAliqCBS { get; set; }
        public decimal? vTribCBS { get; set; }
    }

    public class tcGIBSCBSServico
    {
        public tcGIBSUF gIBSUF { get; set; }
        public tcGIBSMun gIBSMun { get; set; }
        public tcGCBS gCBS { get; set; }
        public tcGTribRegularServico gTribRegular { get; set; }
        public tcGTribCompraGov gTribCompraGov { get; set; }
    }

    public class tcIBSCBSServico
    {
        public tcGIBSCBSServico gIBSCBS { get; set; }
    }

    public class tcGRefNFSe
    {
        [XmlElement("refNFSe")]
        public List<string> refNFSe { get; set; }
    }

    public class tcEndNac
    {
        public string cMun { get; set; }
        public string CEP { get; set; }
    }

    public class tcEndExt
    {
        public string cPais { get; set; }
        public string cEndPost { get; set; }
        public string xCidade { get; set; }
        public string xEstProvReg { get; set; }
    }

    public class tcEnd
    {
        [XmlElement("endNac", typeof(tcEndNac))]
        [XmlElement("endExt", typeof(tcEndExt))]
        public object Item { get; set; }
        public string xLgr { get; set; }
        public string nro { get; set; }
        public string xCpl { get; set; }
        public string xBairro { get; set; }
    }

    public class tcDest
    {
        [XmlElement("CNPJ")]
        [XmlElement("CPF")]
        [XmlElement("NIF")]
        [XmlElement("cNaoNIF")]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public tcTipoDocumentoIdentificacao ItemElementName { get; set; }
        public string xNome { get; set; }
        public tcEnd end { get; set; }
        public string fone { get; set; }
        public string email { get; set; }
    }

    public class tcGTribRegular
    {
        public string CSTReg { get; set; }
        public string cClassTribReg { get; set; }
    }

    public class tcGDif
    {
        public decimal pDifUF { get; set; }
        public decimal pDifMun { get; set; }
        public decimal pDifCBS { get; set; }
    }

    public class tcGIBSCBS
    {
        public string CST { get; set; }
        public string cClassTrib { get; set; }
        public string cCredPres { get; set; }
        public tcGTribRegular gTribRegular { get; set; }
        public tcGDif gDif { get; set; }
    }

    public class tcGCompraGov
    {
        public decimal? pRedutor { get; set; }
    }

    public class tcGIBSUFTot
    {
        public decimal? vDif { get; set; }
        public decimal? vIBSUF { get; set; }
    }

    public class tcGIBSMunTot
    {
        public decimal? vDif { get; set; }
        public decimal? vIBSMun { get; set; }
    }

    public class tcGIBSTot
    {
        public decimal? vIBS { get; set; }
        public decimal? vCredPres { get; set; }
        public tcGIBSUFTot gIBSUF { get; set; }
        public tcGIBSMunTot gIBSMun { get; set; }
    }

    public class tcGCBSTot
    {
        public decimal? vDif { get; set; }
        public decimal? vCBS { get; set; }
        public decimal? vCredPres { get; set; }
    }

    public class tcIBSCBSTot
    {
        public tcGIBSTot gIBS { get; set; }
        public tcGCBSTot gCBS { get; set; }
    }

    public class tcTotalIBSCBS
    {
        public tcIBSCBSTot IBSCBSTot { get; set; }
    }

    public class tcTribIBSCBS
    {
        public tcGIBSCBS gIBSCBS { get; set; }
        public tcGCompraGov gCompraGov { get; set; }
        public tcTotalIBSCBS total { get; set; }
    }

    public class tcDFeNacional
    {
        public string tipoChaveDFe { get; set; }
        public string xTipoChaveDFe { get; set; }
        public string chaveDFe { get; set; }
    }

    public class tcDocFiscalOutro
    {
        public string cMunDocFiscal { get; set; }
        public string nDocFiscal { get; set; }
        public string xDocFiscal { get; set; }
    }

    public class tcDocOutro
    {
        public string nDoc { get; set; }
        public string xDoc { get; set; }
    }

    public class tcFornecedor
    {
        [XmlElement("CNPJ")]
        [XmlElement("CPF")]
        [XmlElement("NIF")]
        [XmlElement("cNaoNIF")]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }
        [XmlIgnore]
        public tcTipoDocumentoIdentificacao ItemElementName { get; set; }
        public string xNome { get; set; }
    }

    public class tcDocumentos
    {
        [XmlElement("dFeNacional", typeof(tcDFeNacional))]
        [XmlElement("docFiscalOutro", typeof(tcDocFiscalOutro))]
        [XmlElement("docOutro", typeof(tcDocOutro))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }
        [XmlIgnore]
        public tcDocumentosChoiceType ItemElementName { get; set; }
        public tcFornecedor fornec { get; set; }
        public string dtEmiDoc { get; set; }
        public string dtCompDoc { get; set; }
        public string tpReeRepRes { get; set; }
        public string xTpReeRepRes { get; set; }
        public decimal vlrReeRepRes { get; set; }
    }

    public class tcGReeRepRes
    {
        [XmlElement("documentos")]
        public List<tcDocumentos> documentos { get; set; }
    }

    public class tcValoresIBSCBS
    {
        public tcGReeRepRes gReeRepRes { get; set; }
        public tcTribIBSCBS trib { get; set; }
    }

    public class tcIBSCBS
    {
        public string finNFSe { get; set; }
        public string indFinal { get; set; }
        public string cIndOp { get; set; }
        public string tpOper { get; set; }
        public tcGRefNFSe gRefNFSe { get; set; }
        public string tpEnteGov { get; set; }
        public string indDest { get; set; }
        public tcDest dest { get; set; }
        public tcValoresIBSCBS valores { get; set; }
    }

    public class tcInfDeclaracaoPrestacaoServico
    {
        public tcInfRps Rps { get; set; }
        public DateTime Competencia { get; set; }
        public tcDadosServico Servico { get; set; }
        public tcIdentificacaoPrestador Prestador { get; set; }
        public tcDadosTomador Tomador { get; set; }
        public tcDadosIntermediario Intermediario { get; set; }
        public sbyte OptanteSimplesNacional { get; set; }
        public tcIBSCBS IBSCBS { get; set; }
    }

    public class tcDeclaracaoPrestacaoServico
    {
        public tcInfDeclaracaoPrestacaoServico InfDeclaracaoPrestacaoServico { get; set; }
    }

    public class tcLoteRps
    {
        public string NumeroLote { get; set; }
        public tcCpfCnpj CpfCnpj { get; set; }
        public int QuantidadeRps { get; set; }
        [XmlArrayItem("Rps")]
        public tcDeclaracaoPrestacaoServico[] ListaRps { get; set; }
    }

    public class EnviarLoteRpsEnvio
    {
        public tcLoteRps LoteRps { get; set; }
    }

    public class ConsultarLoteRpsEnvio
    {
        public tcIdentificacaoPrestador Prestador { get; set; }
        public string Protocolo { get; set; }
    }

    public class ConsultarNfseRpsEnvio
    {
        public tcIdentificacaoRps IdentificacaoRps { get; set; }
        public tcIdentificacaoPrestador Prestador { get; set; }
    }

    public class tcFaixa
    {
        public string NumeroNfseInicial { get; set; }
    }

    public class ConsultarNfseFaixaEnvio
    {
        public tcIdentificacaoPrestador Prestador { get; set; }
        public tcFaixa Faixa { get; set; }
    }

    public class tcIdentificacaoNfse
    {
        public string Numero { get; set; }
        public tcCpfCnpj CpfCnpj { get; set; }
        public string InscricaoMunicipal { get; set; }
        public int CodigoMunicipio { get; set; }
    }

    public class tcInfPedidoCancelamento
    {
        public tcIdentificacaoNfse IdentificacaoNfse { get; set; }
    }

    public class tcPedidoCancelamento
    {
        public tcInfPedidoCancelamento InfPedidoCancelamento { get; set; }
    }

    public class CancelarNfseEnvio
    {
        public tcPedidoCancelamento Pedido { get; set; }
    }
}
