namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoTributosIBSCBS {
        
        private TCRTCInfoTributosSitClas gIBSCBSField;
        
        /// <remarks/>
        public TCRTCInfoTributosSitClas gIBSCBS {
            get {
                return this.gIBSCBSField;
            }
            set {
                this.gIBSCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoTributosSitClas {
        
        private string cSTField;
        
        private string cClassTribField;
        
        private string cCredPresField;
        
        private TCRTCInfoTributosTribRegular gTribRegularField;
        
        private TCRTCInfoTributosDif gDifField;
        
        /// <remarks/>
        public string CST {
            get {
                return this.cSTField;
            }
            set {
                this.cSTField = value;
            }
        }
        
        /// <remarks/>
        public string cClassTrib {
            get {
                return this.cClassTribField;
            }
            set {
                this.cClassTribField = value;
            }
        }
        
        /// <remarks/>
        public string cCredPres {
            get {
                return this.cCredPresField;
            }
            set {
                this.cCredPresField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCInfoTributosTribRegular gTribRegular {
            get {
                return this.gTribRegularField;
            }
            set {
                this.gTribRegularField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCInfoTributosDif gDif {
            get {
                return this.gDifField;
            }
            set {
                this.gDifField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoTributosTribRegular {
        
        private string cSTRegField;
        
        private string cClassTribRegField;
        
        /// <remarks/>
        public string CSTReg {
            get {
                return this.cSTRegField;
            }
            set {
                this.cSTRegField = value;
            }
        }
        
        /// <remarks/>
        public string cClassTribReg {
            get {
                return this.cClassTribRegField;
            }
            set {
                this.cClassTribRegField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCInfoTributosDif {
        
        private string pDifUFField;
        
        private string pDifMunField;
        
        private string pDifCBSField;
        
        /// <remarks/>
        public string pDifUF {
            get {
                return this.pDifUFField;
            }
            set {
                this.pDifUFField = value;
            }
        }
        
        /// <remarks/>
        public string pDifMun {
            get {
                return this.pDifMunField;
            }
            set {
                this.pDifMunField = value;
            }
        }
        
        /// <remarks/>
        public string pDifCBS {
            get {
                return this.pDifCBSField;
            }
            set {
                this.pDifCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCEndereco {
        
        private object itemField;
        
        private string xLgrField;
        
        private string nroField;
        
        private string xCplField;
        
        private string xBairroField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("endExt", typeof(TCEnderExt))]
        [System.Xml.Serialization.XmlElementAttribute("endNac", typeof(TCEnderNac))]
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
    public class TCEnderNac {
        
        private string cMunField;
        
        private string cEPField;
        
        /// <remarks/>
        public string cMun {
            get {
                return this.cMunField;
            }
            set {
                this.cMunField = value;
            }
        }
        
        /// <remarks/>
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCEnderExt {
        
        private string cPaisField;
        
        private string cEndPostField;
        
        private string xCidadeField;
        
        private string xEstProvRegField;
        
        /// <remarks/>
        public string cPais {
            get {
                return this.cPaisField;
            }
            set {
                this.cPaisField = value;
            }
        }
        
        /// <remarks/>
        public string cEndPost {
            get {
                return this.cEndPostField;
            }
            set {
                this.cEndPostField = value;
            }
        }
        
        /// <remarks/>
        public string xCidade {
            get {
                return this.xCidadeField;
            }
            set {
                this.xCidadeField = value;
            }
        }
        
        /// <remarks/>
        public string xEstProvReg {
            get {
                return this.xEstProvRegField;
            }
            set {
                this.xEstProvRegField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCListaDocFornec {
        
        private object itemField;
        
        private ItemChoiceType3 itemElementNameField;
        
        private string xNomeField;
        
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
        public ItemChoiceType3 ItemElementName {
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
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCListaDocOutro {
        
        private string nDocField;
        
        private string xDocField;
        
        /// <remarks/>
        public string nDoc {
            get {
                return this.nDocField;
            }
            set {
                this.nDocField = value;
            }
        }
        
        /// <remarks/>
        public string xDoc {
            get {
                return this.xDocField;
            }
            set {
                this.xDocField = value;
            }
        }
    }
}
