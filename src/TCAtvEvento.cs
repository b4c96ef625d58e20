namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCAtvEvento {
        
        private string xNomeField;
        
        private string dtIniField;
        
        private string dtFimField;
        
        private TCEnderecoSimples endField;
        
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
        public string dtIni {
            get {
                return this.dtIniField;
            }
            set {
                this.dtIniField = value;
            }
        }
        
        /// <remarks/>
        public string dtFim {
            get {
                return this.dtFimField;
            }
            set {
                this.dtFimField = value;
            }
        }
        
        /// <remarks/>
        public TCEnderecoSimples end {
            get {
                return this.endField;
            }
            set {
                this.endField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCEnderecoSimples {
        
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
    public class TCEnderExtSimples {
        
        private string cEndPostField;
        
        private string xCidadeField;
        
        private string xEstProvRegField;
        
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
}
