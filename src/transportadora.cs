namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class transportadora {
        
        private string xNomeTransField;
        
        private string xCpfCnpjTransField;
        
        private string xInscEstTransField;
        
        private string xPlacaTransField;
        
        private string xEndTransField;
        
        private string cMunTransField;
        
        private string xMunTransField;
        
        private TUf xUfTransField;

        private bool xUfTransFieldSpecified;

        private string cPaisTransField;
        
        private string xPaisTransField;
        
        private string vTipoFreteTransField;
        
        /// <remarks/>
        public string xNomeTrans {
            get {
                return this.xNomeTransField;
            }
            set {
                this.xNomeTransField = value;
            }
        }
        
        /// <remarks/>
        public string xCpfCnpjTrans {
            get {
                return this.xCpfCnpjTransField;
            }
            set {
                this.xCpfCnpjTransField = value;
            }
        }
        
        /// <remarks/>
        public string xInscEstTrans {
            get {
                return this.xInscEstTransField;
            }
            set {
                this.xInscEstTransField = value;
            }
        }
        
        /// <remarks/>
        public string xPlacaTrans {
            get {
                return this.xPlacaTransField;
            }
            set {
                this.xPlacaTransField = value;
            }
        }
        
        /// <remarks/>
        public string xEndTrans {
            get {
                return this.xEndTransField;
            }
            set {
                this.xEndTransField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cMunTrans {
            get {
                return this.cMunTransField;
            }
            set {
                this.cMunTransField = value;
            }
        }
        
        /// <remarks/>
        public string xMunTrans {
            get {
                return this.xMunTransField;
            }
            set {
                this.xMunTransField = value;
            }
        }
        
        /// <remarks/>
        public TUf xUfTrans {
            get {
                return this.xUfTransField;
            }
            set {
                this.xUfTransField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xUfTransSpecified {
            get {
                return this.xUfTransFieldSpecified;
            }
            set {
                this.xUfTransFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string cPaisTrans {
            get {
                return this.cPaisTransField;
            }
            set {
                this.cPaisTransField = value;
            }
        }
        
        /// <remarks/>
        public string xPaisTrans {
            get {
                return this.xPaisTransField;
            }
            set {
                this.xPaisTransField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string vTipoFreteTrans {
            get {
                return this.vTipoFreteTransField;
            }
            set {
                this.vTipoFreteTransField = value;
            }
        }
    }
}
