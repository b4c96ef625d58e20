namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class ISSST {
        
        private string vRedBCSTField;
        
        private string vBCSTField;
        
        private string pISSSTField;
        
        private string vISSSTField;
        
        /// <remarks/>
        public string vRedBCST {
            get {
                return this.vRedBCSTField;
            }
            set {
                this.vRedBCSTField = value;
            }
        }
        
        /// <remarks/>
        public string vBCST {
            get {
                return this.vBCSTField;
            }
            set {
                this.vBCSTField = value;
            }
        }
        
        /// <remarks/>
        public string pISSST {
            get {
                return this.pISSSTField;
            }
            set {
                this.pISSSTField = value;
            }
        }
        
        /// <remarks/>
        public string vISSST {
            get {
                return this.vISSSTField;
            }
            set {
                this.vISSSTField = value;
            }
        }
    }
}
