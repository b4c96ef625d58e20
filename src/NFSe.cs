namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute("NFS-e", Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class NFSe {
        
        private infNFSe infNFSeField;
        
        /// <remarks/>
        public infNFSe infNFSe {
            get {
                return this.infNFSeField;
            }
            set {
                this.infNFSeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class infNFSe {
        
        private Id idField;
        
        private prest prestField;
        
        private TomS tomSField;
        
        private intermediario intermediarioField;
        
        private det[] detField;
        
        private total totalField;
        
        private string infAdicLTField;
        
        private string[] infAdicField;
        
        private notaNacional notaNacionalField;
        
        private string versaoField;
        
        /// <remarks/>
        public Id Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public prest prest {
            get {
                return this.prestField;
            }
            set {
                this.prestField = value;
            }
        }
        
        /// <remarks/>
        public TomS TomS {
            get {
                return this.tomSField;
            }
            set {
                this.tomSField = value;
            }
        }
        
        /// <remarks/>
        public intermediario intermediario {
            get {
                return this.intermediarioField;
            }
            set {
                this.intermediarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("det")]
        public det[] det {
            get {
                return this.detField;
            }
            set {
                this.detField = value;
            }
        }
        
        /// <remarks/>
        public total total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        /// <remarks/>
        public string infAdicLT {
            get {
                return this.infAdicLTField;
            }
            set {
                this.infAdicLTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("infAdic")]
        public string[] infAdic {
            get {
                return this.infAdicField;
            }
            set {
                this.infAdicField = value;
            }
        }
        
        /// <remarks/>
        public notaNacional notaNacional {
            get {
                return this.notaNacionalField;
            }
            set {
                this.notaNacionalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao {
            get {
                return this.versaoField;
            }
            set {
                this.versaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class Id {
        
        private string cNFSeField;
        
        private string modField;
        
        private string serieField;
        
        private string nNFSeField;
        
        private System.DateTime dEmiField;
        
        private bool dEmiFieldSpecified;
        
        private string hEmiField;
        
        private string tpNFField;
        
        private string refNFField;
        
        private string tpEmisField;
        
        private string canceladaField;
        
        private string canhotoField;
        
        private string ambienteEmiField;
        
        private string formaEmiField;
        
        private string empreitadaGlobalField;
        
        private System.DateTime dCompetField;
        
        private string cLocPrestacaoField;
        
        private string cPaisPrestacaoField;
        
        /// <remarks/>
        public string cNFSe {
            get {
                return this.cNFSeField;
            }
            set {
                this.cNFSeField = value;
            }
        }
        
        /// <remarks/>
        public string mod {
            get {
                return this.modField;
            }
            set {
                this.modField = value;
            }
        }
        
        /// <remarks/>
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("nNFS-e")]
        public string nNFSe {
            get {
                return this.nNFSeField;
            }
            set {
                this.nNFSeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dEmi {
            get {
                return this.dEmiField;
            }
            set {
                this.dEmiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dEmiSpecified {
            get {
                return this.dEmiFieldSpecified;
            }
            set {
                this.dEmiFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string hEmi {
            get {
                return this.hEmiField;
            }
            set {
                this.hEmiField = value;
            }
        }
        
        /// <remarks/>
        public string tpNF {
            get {
                return this.tpNFField;
            }
            set {
                this.tpNFField = value;
            }
        }
        
        /// <remarks/>
        public string refNF {
            get {
                return this.refNFField;
            }
            set {
                this.refNFField = value;
            }
        }
        
        /// <remarks/>
        public string tpEmis {
            get {
                return this.tpEmisField;
            }
            set {
                this.tpEmisField = value;
            }
        }
        
        /// <remarks/>
        public string cancelada {
            get {
                return this.canceladaField;
            }
            set {
                this.canceladaField = value;
            }
        }
        
        /// <remarks/>
        public string canhoto {
            get {
                return this.canhotoField;
            }
            set {
                this.canhotoField = value;
            }
        }
        
        /// <remarks/>
        public string ambienteEmi {
            get {
                return this.ambienteEmiField;
            }
            set {
                this.ambienteEmiField = value;
            }
        }
        
        /// <remarks/>
        public string formaEmi {
            get {
                return this.formaEmiField;
            }
            set {
                this.formaEmiField = value;
            }
        }
        
        /// <remarks/>
        public string empreitadaGlobal {
            get {
                return this.empreitadaGlobalField;
            }
            set {
                this.empreitadaGlobalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dCompet {
            get {
                return this.dCompetField;
            }
            set {
                this.dCompetField = value;
            }
        }
        
        /// <remarks/>
        public string cLocPrestacao {
            get {
                return this.cLocPrestacaoField;
            }
            set {
                this.cLocPrestacaoField = value;
            }
        }
        
        /// <remarks/>
        public string cPaisPrestacao {
            get {
                return this.cPaisPrestacaoField;
            }
            set {
                this.cPaisPrestacaoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class prest {
        
        private string cNPJField;
        
        private string xNomeField;
        
        private string xFantField;
        
        private string iMField;
        
        private string xEmailField;
        
        private string xSiteField;
        
        private end endField;
        
        private string foneField;
        
        private string regimeTribField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        /// <remarks/>
        public string xNome {
            get {
                return this.xNomeField;
            }
            set {
                this.xNomeField = value;
            }
        }
        
        /// <remarks/>
        public string xFant {
            get {
                return this.xFantField;
            }
            set {
                this.xFantField = value;
            }
        }
        
        /// <remarks/>
        public string IM {
            get {
                return this.iMField;
            }
            set {
                this.iMField = value;
            }
        }
        
        /// <remarks/>
        public string xEmail {
            get {
                return this.xEmailField;
            }
            set {
                this.xEmailField = value;
            }
        }
        
        /// <remarks/>
        public string xSite {
            get {
                return this.xSiteField;
            }
            set {
                this.xSiteField = value;
            }
        }
        
        /// <remarks/>
        public end end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
        
        /// <remarks/>
        public string fone {
            get {
                return this.foneField;
            }
            set {
                this.foneField = value;
            }
        }
        
        /// <remarks/>
        public string regimeTrib {
            get {
                return this.regimeTribField;
            }
            set {
                this.regimeTribField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class end {
        
        private string xLgrField;
        
        private string nroField;
        
        private string xCplField;
        
        private string xBairroField;
        
        private string cMunField;
        
        private string xMunField;
        
        private TUf uFField;
        
        private string cEPField;
        
        private string cPaisField;
        
        private string xPaisField;
        
        /// <remarks/>
        public string xLgr {
            get {
                return this.xLgrField;
            }
            set {
                this.xLgrField = value;
            }
        }
        
        /// <remarks/>
        public string nro {
            get {
                return this.nroField;
            }
            set {
                this.nroField = value;
            }
        }
        
        /// <remarks/>
        public string xCpl {
            get {
                return this.xCplField;
            }
            set {
                this.xCplField = value;
            }
        }
        
        /// <remarks/>
        public string xBairro {
            get {
                return this.xBairroField;
            }
            set {
                this.xBairroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cMun {
            get {
                return this.cMunField;
            }
            set {
                this.cMunField = value;
            }
        }
        
        /// <remarks/>
        public string xMun {
            get {
                return this.xMunField;
            }
            set {
                this.xMunField = value;
            }
        }
        
        /// <remarks/>
        public TUf UF {
            get {
                return this.uFField;
            }
            set {
                this.uFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cPais {
            get {
                return this.cPaisField;
            }
            set {
                this.cPaisField = value;
            }
        }
        
        /// <remarks/>
        public string xPais {
            get {
                return this.xPaisField;
            }
            set {
                this.xPaisField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class TomS {
        
        private object itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private string nIFField;
        
        private string xNomeField;
        
        private ender enderField;
        
        private string xEmailField;
        
        private string iEField;
        
        private string iMField;
        
        private string foneField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string NIF {
            get {
                return this.nIFField;
            }
            set {
                this.nIFField = value;
            }
        }
        
        /// <remarks/>
        public string xNome {
            get {
                return this.xNomeField;
            }
            set {
                this.xNomeField = value;
            }
        }
        
        /// <remarks/>
        public ender ender {
            get {
                return this.enderField;
            }
            set {
                this.enderField = value;
            }
        }
        
        /// <remarks/>
        public string xEmail {
            get {
                return this.xEmailField;
            }
            set {
                this.xEmailField = value;
            }
        }
        
        /// <remarks/>
        public string IE {
            get {
                return this.iEField;
            }
            set {
                this.iEField = value;
            }
        }
        
        /// <remarks/>
        public string IM {
            get {
                return this.iMField;
            }
            set {
                this.iMField = value;
            }
        }
        
        /// <remarks/>
        public string fone {
            get {
                return this.foneField;
            }
            set {
                this.foneField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class ender {
        
        private string xLgrField;
        
        private string nroField;
        
        private string xCplField;
        
        private string xBairroField;
        
        private string cMunField;
        
        private string xMunField;
        
        private TUf uFField;
        
        private bool uFFieldSpecified;
        
        private string cEPField;
        
        private string cPaisField;
        
        private string xPaisField;
        
        /// <remarks/>
        public string xLgr {
            get {
                return this.xLgrField;
            }
            set {
                this.xLgrField = value;
            }
        }
        
        /// <remarks/>
        public string nro {
            get {
                return this.nroField;
            }
            set {
                this.nroField = value;
            }
        }
        
        /// <remarks/>
        public string xCpl {
            get {
                return this.xCplField;
            }
            set {
                this.xCplField = value;
            }
        }
        
        /// <remarks/>
        public string xBairro {
            get {
                return this.xBairroField;
            }
            set {
                this.xBairroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cMun {
            get {
                return this.cMunField;
            }
            set {
                this.cMunField = value;
            }
        }
        
        /// <remarks/>
        public string xMun {
            get {
                return this.xMunField;
            }
            set {
                this.xMunField = value;
            }
        }
        
        /// <remarks/>
        public TUf UF {
            get {
                return this.uFField;
            }
            set {
                this.uFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UFSpecified {
            get {
                return this.uFFieldSpecified;
            }
            set {
                this.uFFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cPais {
            get {
                return this.cPaisField;
            }
            set {
                this.cPaisField = value;
            }
        }
        
        /// <remarks/>
        public string xPais {
            get {
                return this.xPaisField;
            }
            set {
                this.xPaisField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class intermediario {
        
        private object itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        private TUf uFField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public TUf UF {
            get {
                return this.uFField;
            }
            set {
                this.uFField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class total {
        
        private string vServField;
        
        private string vDescField;
        
        private string vtNFField;
        
        private string vtLiqField;
        
        private Ret retField;
        
        private ISS iSSField;
        
        /// <remarks/>
        public string vServ {
            get {
                return this.vServField;
            }
            set {
                this.vServField = value;
            }
        }
        
        /// <remarks/>
        public string vDesc {
            get {
                return this.vDescField;
            }
            set {
                this.vDescField = value;
            }
        }
        
        /// <remarks/>
        public string vtNF {
            get {
                return this.vtNFField;
            }
            set {
                this.vtNFField = value;
            }
        }
        
        /// <remarks/>
        public string vtLiq {
            get {
                return this.vtLiqField;
            }
            set {
                this.vtLiqField = value;
            }
        }
        
        /// <remarks/>
        public Ret Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public ISS ISS {
            get {
                return this.iSSField;
            }
            set {
                this.iSSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class Ret {
        
        private string vRetIRField;
        
        private string vRetPISPASEPField;
        
        private string vRetCOFINSField;
        
        private string vRetCSLLField;
        
        private string vRetINSSField;
        
        /// <remarks/>
        public string vRetIR {
            get {
                return this.vRetIRField;
            }
            set {
                this.vRetIRField = value;
            }
        }
        
        /// <remarks/>
        public string vRetPISPASEP {
            get {
                return this.vRetPISPASEPField;
            }
            set {
                this.vRetPISPASEPField = value;
            }
        }
        
        /// <remarks/>
        public string vRetCOFINS {
            get {
                return this.vRetCOFINSField;
            }
            set {
                this.vRetCOFINSField = value;
            }
        }
        
        /// <remarks/>
        public string vRetCSLL {
            get {
                return this.vRetCSLLField;
            }
            set {
                this.vRetCSLLField = value;
            }
        }
        
        /// <remarks/>
        public string vRetINSS {
            get {
                return this.vRetINSSField;
            }
            set {
                this.vRetINSSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class ISS {
        
        private string vBCISSField;
        
        private string vISSField;
        
        private string vBCSTISSField;
        
        private string vSTISSField;
        
        /// <remarks/>
        public string vBCISS {
            get {
                return this.vBCISSField;
            }
            set {
                this.vBCISSField = value;
            }
        }
        
        /// <remarks/>
        public string vISS {
            get {
                return this.vISSField;
            }
            set {
                this.vISSField = value;
            }
        }
        
        /// <remarks/>
        public string vBCSTISS {
            get {
                return this.vBCSTISSField;
            }
            set {
                this.vBCSTISSField = value;
            }
        }
        
        /// <remarks/>
        public string vSTISS {
            get {
                return this.vSTISSField;
            }
            set {
                this.vSTISSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        CNPJ,
        
        /// <remarks/>
        CPF,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/", IncludeInSchema=false)]
    public enum ItemChoiceType1 {
        
        /// <remarks/>
        CNPJ,
        
        /// <remarks/>
        CPF,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public enum TUf {
        
        /// <remarks/>
        AC,
        
        /// <remarks/>
        AL,
        
        /// <remarks/>
        AM,
        
        /// <remarks/>
        AP,
        
        /// <remarks/>
        BA,
        
        /// <remarks/>
        CE,
        
        /// <remarks/>
        DF,
        
        /// <remarks/>
        ES,
        
        /// <remarks/>
        GO,
        
        /// <remarks/>
        MA,
        
        /// <remarks/>
        MG,
        
        /// <remarks/>
        MS,
        
        /// <remarks/>
        MT,
        
        /// <remarks/>
        PA,
        
        /// <remarks/>
        PB,
        
        /// <remarks/>
        PE,
        
        /// <remarks/>
        PI,
        
        /// <remarks/>
        PR,
        
        /// <remarks/>
        RJ,
        
        /// <remarks/>
        RN,
        
        /// <remarks/>
        RO,
        
        /// <remarks/>
        RR,
        
        /// <remarks/>
        RS,
        
        /// <remarks/>
        SC,
        
        /// <remarks/>
        SE,
        
        /// <remarks/>
        SP,
        
        /// <remarks/>
        TO,
        
        /// <remarks/>
        EX,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
    }
}
