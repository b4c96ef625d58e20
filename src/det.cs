namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class det {
        
        private string nItemField;
        
        private serv servField;
        
        private ISSST iSSSTField;
        
        private estacionamento estacionamentoField;
        
        private hospedagem hospedagemField;
        
        private dependente dependenteField;
        
        private TCAtvEvento atvEventoField;
        
        private TCRTCInfoIBSCBS iBSCBSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string nItem {
            get {
                return this.nItemField;
            }
            set {
                this.nItemField = value;
            }
        }
        
        /// <remarks/>
        public serv serv {
            get {
                return this.servField;
            }
            set {
                this.servField = value;
            }
        }
        
        /// <remarks/>
        public ISSST ISSST {
            get {
                return this.iSSSTField;
            }
            set {
                this.iSSSTField = value;
            }
        }

        /// <remarks/>
        public estacionamento estacionamento {
            get {
                return this.estacionamentoField;
            }
            set {
                this.estacionamentoField = value;
            }
        }
        
        /// <remarks/>
        public hospedagem hospedagem {
            get {
                return this.hospedagemField;
            }
            set {
                this.hospedagemField = value;
            }
        }
        
        /// <remarks/>
        public dependente dependente {
            get {
                return this.dependenteField;
            }
            set {
                this.dependenteField = value;
            }
        }
        
        /// <remarks/>
        public TCAtvEvento atvEvento {
            get {
                return this.atvEventoField;
            }
            set {
                this.atvEventoField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCInfoIBSCBS IBSCBS {
            get {
                return this.iBSCBSField;
            }
            set {
                this.iBSCBSField = value;
            }
        }
    }
}
