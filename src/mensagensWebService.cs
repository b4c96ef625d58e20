using nfse_infisc_gif_rtc;
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace nfse_infisc_gif_rtc {
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute("CFS-e", Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CFSe {
        private infCFSe infCFSeField;

        public infCFSe infCFSe {
            get {
                return this.infCFSeField;
            }
            set {
                this.infCFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class infCFSe {
        private IdCupom idField;
        private prest prestField;
        private TomSCupom tomSField;
        private detCupom[] detField;
        private estacionamento estacionamentoField;
        private totalCupom totalField;
        private string versaoField;

        public IdCupom Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public prest prest {
            get {
                return this.prestField;
            }
            set {
                this.prestField = value;
            }
        }

        public TomSCupom TomS {
            get {
                return this.tomSField;
            }
            set {
                this.tomSField = value;
            }
        }

        [XmlElementAttribute("det")]
        public detCupom[] det {
            get {
                return this.detField;
            }
            set {
                this.detField = value;
            }
        }

        public estacionamento estacionamento {
            get {
                return this.estacionamentoField;
            }
            set {
                this.estacionamentoField = value;
            }
        }

        public totalCupom total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace = "http://ws.pc.gif.com.br/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class envioLote {
        private string cNPJField;
        private string dhTransField;
        private NFSe[] nFSeField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        public string dhTrans {
            get {
                return this.dhTransField;
            }
            set {
                this.dhTransField = value;
            }
        }

        [XmlElementAttribute("NFS-e")]
        public NFSe[] NFSe {
            get {
                return this.nFSeField;
            }
            set {
                this.nFSeField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }
}

namespace nfse_infisc_gif_rtc {
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class enviarLoteCupom {
        private envioLoteCupom envioLoteField;

        public envioLoteCupom envioLote {
            get {
                return this.envioLoteField;
            }
            set {
                this.envioLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class enviarLoteCupomRequest {
        private envioLoteCupom envioLoteField;

        public envioLoteCupom envioLote {
            get {
                return this.envioLoteField;
            }
            set {
                this.envioLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterLoteNotaFiscal {
        private pedidoLoteNFSe pedidoLoteNFSeField;

        public pedidoLoteNFSe pedidoLoteNFSe {
            get {
                return this.pedidoLoteNFSeField;
            }
            set {
                this.pedidoLoteNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterLoteNotaFiscalResponse {
        private resPedidoLoteNFSe resPedidoLoteNFSeField;

        public resPedidoLoteNFSe resPedidoLoteNFSe {
            get {
                return this.resPedidoLoteNFSeField;
            }
            set {
                this.resPedidoLoteNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterLoteNotaFiscalRequest {
        private pedidoLoteNFSe pedidoLoteNFSeField;

        public pedidoLoteNFSe pedidoLoteNFSe {
            get {
                return this.pedidoLoteNFSeField;
            }
            set {
                this.pedidoLoteNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class enviarLoteNotas {
        private envioLote envioLoteField;

        public envioLote envioLote {
            get {
                return this.envioLoteField;
            }
            set {
                this.envioLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class enviarLoteNotasResponse {
        private confirmaLote confirmaLoteField;

        public confirmaLote confirmaLote {
            get {
                return this.confirmaLoteField;
            }
            set {
                this.confirmaLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class confirmaLote {
        private string cNPJField;
        private string cLoteField;
        private string dhRecbtoField;
        private string sitField;
        private string motField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        public string cLote {
            get {
                return this.cLoteField;
            }
            set {
                this.cLoteField = value;
            }
        }

        public string dhRecbto {
            get {
                return this.dhRecbtoField;
            }
            set {
                this.dhRecbtoField = value;
            }
        }

        [XmlElementAttribute(DataType = "positiveInteger")]
        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        public string mot {
            get {
                return this.motField;
            }
            set {
                this.motField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class enviarLoteNotasRequest {
        private envioLote envioLoteField;

        public envioLote envioLote {
            get {
                return this.envioLoteField;
            }
            set {
                this.envioLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterCriticaLote {
        private pedidoStatusLote pedidoStatusLoteField;

        public pedidoStatusLote pedidoStatusLote {
            get {
                return this.pedidoStatusLoteField;
            }
            set {
                this.pedidoStatusLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class pedidoStatusLote {
        private string cNPJField;
        private string cLoteField;
        private string sitField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        public string cLote {
            get {
                return this.cLoteField;
            }
            set {
                this.cLoteField = value;
            }
        }

        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterCriticaLoteResponse {
        private resultadoLote resultadoLoteField;

        public resultadoLote resultadoLote {
            get {
                return this.resultadoLoteField;
            }
            set {
                this.resultadoLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class resultadoLote {
        private string cNPJField;
        private string cLoteField;
        private string dhRecbtoField;
        private string sitField;
        private string motField;
        private NFSe1[] nFSeField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        public string cLote {
            get {
                return this.cLoteField;
            }
            set {
                this.cLoteField = value;
            }
        }

        public string dhRecbto {
            get {
                return this.dhRecbtoField;
            }
            set {
                this.dhRecbtoField = value;
            }
        }

        [XmlElementAttribute(DataType = "positiveInteger")]
        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        public string mot {
            get {
                return this.motField;
            }
            set {
                this.motField = value;
            }
        }

        [XmlElementAttribute("NFSe")]
        public NFSe1[] NFSe {
            get {
                return this.nFSeField;
            }
            set {
                this.nFSeField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute("NFSe", Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class NFSe1 {
        private string chvAcessoNFSeField;
        private string sitField;
        private string[] motivosField;

        public string chvAcessoNFSe {
            get {
                return this.chvAcessoNFSeField;
            }
            set {
                this.chvAcessoNFSeField = value;
            }
        }

        [XmlElementAttribute(DataType = "positiveInteger")]
        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        [XmlArrayItemAttribute("mot", IsNullable = false)]
        public string[] motivos {
            get {
                return this.motivosField;
            }
            set {
                this.motivosField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterCriticaLoteRequest {
        private pedidoStatusLote pedidoStatusLoteField;

        public pedidoStatusLote pedidoStatusLote {
            get {
                return this.pedidoStatusLoteField;
            }
            set {
                this.pedidoStatusLoteField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalTomada {
        private pedidoNFSeTomada pedidoNFSeTomadaField;

        public pedidoNFSeTomada pedidoNFSeTomada {
            get {
                return this.pedidoNFSeTomadaField;
            }
            set {
                this.pedidoNFSeTomadaField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class pedidoNFSeTomada {
        private string cNPJField;
        private System.DateTime dataInicialField;
        private System.DateTime dataFinalField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime dataInicial {
            get {
                return this.dataInicialField;
            }
            set {
                this.dataInicialField = value;
            }
        }

        [XmlElementAttribute(DataType = "date")]
        public System.DateTime dataFinal {
            get {
                return this.dataFinalField;
            }
            set {
                this.dataFinalField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalTomadaRequest {
        private pedidoNFSeTomada pedidoNFSeTomadaField;

        public pedidoNFSeTomada pedidoNFSeTomada {
            get {
                return this.pedidoNFSeTomadaField;
            }
            set {
                this.pedidoNFSeTomadaField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalTomadaResponse {
        private resPedidoNFSeTomada resPedidoNFSeTomadaField;

        public resPedidoNFSeTomada resPedidoNFSeTomada {
            get {
                return this.resPedidoNFSeTomadaField;
            }
            set {
                this.resPedidoNFSeTomadaField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class resPedidoNFSeTomada {
        private string cNPJField;
        private string dhRecbtoField;
        private string sitField;
        private NFSe nFSeField;
        private string motField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        public string dhRecbto {
            get {
                return this.dhRecbtoField;
            }
            set {
                this.dhRecbtoField = value;
            }
        }

        [XmlElementAttribute(DataType = "positiveInteger")]
        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        [XmlElementAttribute("NFS-e")]
        public NFSe NFSe {
            get {
                return this.nFSeField;
            }
            set {
                this.nFSeField = value;
            }
        }

        public string mot {
            get {
                return this.motField;
            }
            set {
                this.motField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscal {
        private pedidoNFSe pedidoNFSeField;

        public pedidoNFSe pedidoNFSe {
            get {
                return this.pedidoNFSeField;
            }
            set {
                this.pedidoNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class pedidoNFSe {
        private string cNPJField;
        private string chvAcessoNFSeField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        [XmlElementAttribute("chvAcessoNFS-e")]
        public string chvAcessoNFSe {
            get {
                return this.chvAcessoNFSeField;
            }
            set {
                this.chvAcessoNFSeField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalResponse {
        private resPedidoNFSe resPedidoNFSeField;

        public resPedidoNFSe resPedidoNFSe {
            get {
                return this.resPedidoNFSeField;
            }
            set {
                this.resPedidoNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class resPedidoNFSe {
        private string cNPJField;
        private string chvAcessoNFSeField;
        private string dhRecbtoField;
        private NFSe nFSeField;
        private string sitField;
        private string motField;
        private SignatureType signatureField;
        private string versaoField;

        [XmlElementAttribute(DataType = "token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }

        [XmlElementAttribute("chvAcessoNFS-e")]
        public string chvAcessoNFSe {
            get {
                return this.chvAcessoNFSeField;
            }
            set {
                this.chvAcessoNFSeField = value;
            }
        }

        public string dhRecbto {
            get {
                return this.dhRecbtoField;
            }
            set {
                this.dhRecbtoField = value;
            }
        }

        [XmlElementAttribute("NFS-e")]
        public NFSe NFSe {
            get {
                return this.nFSeField;
            }
            set {
                this.nFSeField = value;
            }
        }

        [XmlElementAttribute(DataType = "positiveInteger")]
        public string sit {
            get {
                return this.sitField;
            }
            set {
                this.sitField = value;
            }
        }

        public string mot {
            get {
                return this.motField;
            }
            set {
                this.motField = value;
            }
        }

        [XmlElementAttribute(Namespace = "http://www.w3.org/2000/09/xmldsig#")]
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalRequest {
        private pedidoNFSe pedidoNFSeField;

        public pedidoNFSe pedidoNFSe {
            get {
                return this.pedidoNFSeField;
            }
            set {
                this.pedidoNFSeField = value;
            }
        }
    }

    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://ws.pc.gif.com.br/")]
    [XmlRootAttribute(Namespace = "http://ws.pc.gif.com.br/", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class obterNotaFiscalLote {
        private pedidoNFSe pedidoNFSeField;

        public pedidoNFSe pedidoNFSe {
            get {
                return this.pedidoNFSeField;
            }
            set {
                this.pedidoNFSeField = value;
            }
        }
    }
}
