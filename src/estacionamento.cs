namespace nfse_infisc_gif_rtc {
    using System;
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class estacionamento {

        private string xPlacaField;

        private System.DateTime dDataInicialField;

        private string hHoraInicialField;

        private System.DateTime dDataFinalField;

        private string hHoraFinalField;

        /// <remarks/>
        public string xPlaca {
            get {
                return this.xPlacaField;
            }
            set {
                this.xPlacaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dDataInicial {
            get {
                return this.dDataInicialField;
            }
            set {
                this.dDataInicialField = value;
            }
        }

        /// <remarks/>
        public string hHoraInicial {
            get {
                return this.hHoraInicialField;
            }
            set {
                this.hHoraInicialField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dDataFinal {
            get {
                return this.dDataFinalField;
            }
            set {
                this.dDataFinalField = value;
            }
        }

        /// <remarks/>
        public string hHoraFinal {
            get {
                return this.hHoraFinalField;
            }
            set {
                this.hHoraFinalField = value;
            }
        }
    }
}
