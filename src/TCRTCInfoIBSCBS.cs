namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoIBSCBS {
        
        private TSRTCFinNFSe finNFSeField;
        
        private TSRTCIndFinal indFinalField;
        
        private string cIndOpField;
        
        private TSRTCTpOper tpOperField;

        private bool tpOperFieldSpecified;

        private string[] gRefNFSeField;
        
        private TSRTCTpEnteGov tpEnteGovField;

        private bool tpEnteGovFieldSpecified;
        
        private TSRTCIndDest indDestField;
        
        private TCRTCInfoDest destField;
        
        private TCRTCInfoImovel imovelField;
        
        private TCRTCInfoValoresIBSCBS valoresField;
        
        /// <remarks/>
        public TSRTCFinNFSe finNFSe {
            get {
                return this.finNFSeField;
            }
            set {
                this.finNFSeField = value;
            }
        }
        
        /// <remarks/>
        public TSRTCIndFinal indFinal {
            get {
                return this.indFinalField;
            }
            set {
                this.indFinalField = value;
            }
        }
        
        /// <remarks/>
        public string cIndOp {
            get {
                return this.cIndOpField;
            }
            set {
                this.cIndOpField = value;
            }
        }
        
        /// <remarks/>
        public TSRTCTpOper tpOper {
            get {
                return this.tpOperField;
            }
            set {
                this.tpOperField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpOperSpecified {
            get {
                return this.tpOperFieldSpecified;
            }
            set {
                this.tpOperFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("refNFSe", IsNullable=false)]
        public string[] gRefNFSe {
            get {
                return this.gRefNFSeField;
            }
            set {
                this.gRefNFSeField = value;
            }
        }
        
        /// <remarks/>
        public TSRTCTpEnteGov tpEnteGov {
            get {
                return this.tpEnteGovField;
            }
            set {
                this.tpEnteGovField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpEnteGovSpecified {
            get {
                return this.tpEnteGovFieldSpecified;
            }
            set {
                this.tpEnteGovFieldSpecified = value;
            }
        }

        /// <remarks/>
        public TSRTCIndDest indDest {
            get {
                return this.indDestField;
            }
            set {
                this.indDestField = value;
            }
        }

        /// <remarks/>
        public TCRTCInfoDest dest {
            get {
                return this.destField;
            }
            set {
                this.destField = value;
            }
        }

        /// <remarks/>
        public TCRTCInfoImovel imovel {
            get {
                return this.imovelField;
            }
            set {
                this.imovelField = value;
            }
        }

        /// <remarks/>
        public TCRTCInfoValoresIBSCBS valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoDest {
        
        private object itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        private string xNomeField;
        
        private TCEndereco endField;
        
        private string foneField;
        
        private string emailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CNPJ", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("CPF", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("NIF", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("cNaoNIF", typeof(TSCodNaoNIF))]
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
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
        public TCEndereco end {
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
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoImovel {
        
        private string inscImobFiscField;
        
        private object itemField;
        
        /// <remarks/>
        public string inscImobFisc {
            get {
                return this.inscImobFiscField;
            }
            set {
                this.inscImobFiscField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cCIB", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("end", typeof(TCEnderObraEvento))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCEnderObraEvento {
        
        private object itemField;
        
        private string xLgrField;
        
        private string nroField;
        
        private string xCplField;
        
        private string xBairroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CEP", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("endExt", typeof(TCEnderExtSimples))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoValoresIBSCBS {
        
        private TCRTCListaDoc[] gReeRepResField;
        
        private TCRTCInfoTributosIBSCBS tribField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("documentos", IsNullable=false)]
        public TCRTCListaDoc[] gReeRepRes {
            get {
                return this.gReeRepResField;
            }
            set {
                this.gReeRepResField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCInfoTributosIBSCBS trib {
            get {
                return this.tribField;
            }
            set {
                this.tribField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCListaDoc {
        
        private object itemField;
        
        private TCRTCListaDocFornec fornecField;
        
        private string dtEmiDocField;
        
        private string dtCompDocField;
        
        private TSRTCTpReeRepRes tpReeRepResField;
        
        private string xTpReeRepResField;
        
        private string vlrReeRepResField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("docFiscalOutro", typeof(TCRTCListaDocFiscalOutro))]
        [System.Xml.Serialization.XmlElementAttribute("docOutro", typeof(TCRTCListaDocOutro))]
        [System.Xml.Serialization.XmlElementAttribute("dFeNacional", typeof(TCRTCListaDocDFe))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCListaDocFornec fornec {
            get {
                return this.fornecField;
            }
            set {
                this.fornecField = value;
            }
        }
        
        /// <remarks/>
        public string dtEmiDoc {
            get {
                return this.dtEmiDocField;
            }
            set {
                this.dtEmiDocField = value;
            }
        }
        
        /// <remarks/>
        public string dtCompDoc {
            get {
                return this.dtCompDocField;
            }
            set {
                this.dtCompDocField = value;
            }
        }
        
        /// <remarks/>
        public TSRTCTpReeRepRes tpReeRepRes {
            get {
                return this.tpReeRepResField;
            }
            set {
                this.tpReeRepResField = value;
            }
        }
        
        /// <remarks/>
        public string xTpReeRepRes {
            get {
                return this.xTpReeRepResField;
            }
            set {
                this.xTpReeRepResField = value;
            }
        }
        
        /// <remarks/>
        public string vlrReeRepRes {
            get {
                return this.vlrReeRepResField;
            }
            set {
                this.vlrReeRepResField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCListaDocDFe {
        
        private TSRTCTipoChaveDFe tipoChaveDFeField;
        
        private string xTipoChaveDFeField;
        
        private string chaveDFeField;
        
        /// <remarks/>
        public TSRTCTipoChaveDFe tipoChaveDFe {
            get {
                return this.tipoChaveDFeField;
            }
            set {
                this.tipoChaveDFeField = value;
            }
        }
        
        /// <remarks/>
        public string xTipoChaveDFe {
            get {
                return this.xTipoChaveDFeField;
            }
            set {
                this.xTipoChaveDFeField = value;
            }
        }
        
        /// <remarks/>
        public string chaveDFe {
            get {
                return this.chaveDFeField;
            }
            set {
                this.chaveDFeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCListaDocFiscalOutro {
        
        private string cMunDocFiscalField;
        
        private string nDocFiscalField;
        
        private string xDocFiscalField;
        
        /// <remarks/>
        public string cMunDocFiscal {
            get {
                return this.cMunDocFiscalField;
            }
            set {
                this.cMunDocFiscalField = value;
            }
        }
        
        /// <remarks/>
        public string nDocFiscal {
            get {
                return this.nDocFiscalField;
            }
            set {
                this.nDocFiscalField = value;
            }
        }
        
        /// <remarks/>
        public string xDocFiscal {
            get {
                return this.xDocFiscalField;
            }
            set {
                this.xDocFiscalField = value;
            }
        }
    }
}
