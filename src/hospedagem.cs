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
    public class hospedagem {

        private string unidadeField;

        private string qtdHospedeField;

        private System.DateTime dDataEntradaField;

        private string hHoraEntradaField;

        private System.DateTime dDataSaidaField;

        private string hHoraSaidaField;

        /// <remarks/>
        public string unidade {
            get {
                return this.unidadeField;
            }
            set {
                this.unidadeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "positiveInteger")]
        public string qtdHospede {
            get {
                return this.qtdHospedeField;
            }
            set {
                this.qtdHospedeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dDataEntrada {
            get {
                return this.dDataEntradaField;
            }
            set {
                this.dDataEntradaField = value;
            }
        }

        /// <remarks/>
        public string hHoraEntrada {
            get {
                return this.hHoraEntradaField;
            }
            set {
                this.hHoraEntradaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dDataSaida {
            get {
                return this.dDataSaidaField;
            }
            set {
                this.dDataSaidaField = value;
            }
        }

        /// <remarks/>
        public string hHoraSaida {
            get {
                return this.hHoraSaidaField;
            }
            set {
                this.hHoraSaidaField = value;
            }
        }
    }
}
