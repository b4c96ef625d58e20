namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class serv {
        
        private string cServField;
        
        private string cLCServField;
        
        private string xServField;
        
        private string localTributacaoField;
        
        private string localVerifResServField;
        
        private string uTribField;
        
        private string qTribField;
        
        private string vUnitField;
        
        private string vServField;
        
        private string vDescField;
        
        private string vDedField;
        
        private string vBCISSField;
        
        private string pISSField;
        
        private string vISSField;
        
        private string vBCINSSField;
        
        private string pRetINSSField;
        
        private string vRetINSSField;
        
        private string vRedField;
        
        private string vBCRetIRField;
        
        private string pRetIRField;
        
        private string vRetIRField;
        
        private string vBCCOFINSField;
        
        private string pRetCOFINSField;
        
        private string vRetCOFINSField;
        
        private string vBCCSLLField;
        
        private string pRetCSLLField;
        
        private string vRetCSLLField;
        
        private string vBCPISPASEPField;
        
        private string pRetPISPASEPField;
        
        private string vRetPISPASEPField;
        
        private string vRetOutrasRetField;
        
        private string totalAproxTribServField;
        
        private string xPedField;
        
        private string nItemPedField;
        
        private TSTipoCST cSTPisCofinsField;

        private bool cSTPisCofinsFieldSpecified;

        private TSTipoRetPISCofins tpRetPisCofinsField;

        private bool tpRetPisCofinsFieldSpecified;
        
        private string cNBSField;
        
        /// <remarks/>
        public string cServ {
            get {
                return this.cServField;
            }
            set {
                this.cServField = value;
            }
        }
        
        /// <remarks/>
        public string cLCServ {
            get {
                return this.cLCServField;
            }
            set {
                this.cLCServField = value;
            }
        }
        
        /// <remarks/>
        public string xServ {
            get {
                return this.xServField;
            }
            set {
                this.xServField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string localTributacao {
            get {
                return this.localTributacaoField;
            }
            set {
                this.localTributacaoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string localVerifResServ {
            get {
                return this.localVerifResServField;
            }
            set {
                this.localVerifResServField = value;
            }
        }
        
        /// <remarks/>
        public string uTrib {
            get {
                return this.uTribField;
            }
            set {
                this.uTribField = value;
            }
        }
        
        /// <remarks/>
        public string qTrib {
            get {
                return this.qTribField;
            }
            set {
                this.qTribField = value;
            }
        }
        
        /// <remarks/>
        public string vUnit {
            get {
                return this.vUnitField;
            }
            set {
                this.vUnitField = value;
            }
        }
        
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
        public string vDed {
            get {
                return this.vDedField;
            }
            set {
                this.vDedField = value;
            }
        }
        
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
        public string pISS {
            get {
                return this.pISSField;
            }
            set {
                this.pISSField = value;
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
        public string vBCINSS {
            get {
                return this.vBCINSSField;
            }
            set {
                this.vBCINSSField = value;
            }
        }
        
        /// <remarks/>
        public string pRetINSS {
            get {
                return this.pRetINSSField;
            }
            set {
                this.pRetINSSField = value;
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
        
        /// <remarks/>
        public string vRed {
            get {
                return this.vRedField;
            }
            set {
                this.vRedField = value;
            }
        }
        
        /// <remarks/>
        public string vBCRetIR {
            get {
                return this.vBCRetIRField;
            }
            set {
                this.vBCRetIRField = value;
            }
        }

        /// <remarks/>
        public string pRetIR {
            get {
                return this.pRetIRField;
            }
            set {
                this.pRetIRField = value;
            }
        }
        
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
        public string vBCCOFINS {
            get {
                return this.vBCCOFINSField;
            }
            set {
                this.vBCCOFINSField = value;
            }
        }

        /// <remarks/>
        public string pRetCOFINS {
            get {
                return this.pRetCOFINSField;
            }
            set {
                this.pRetCOFINSField = value;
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
        public string vBCCSLL {
            get {
                return this.vBCCSLLField;
            }
            set {
                this.vBCCSLLField = value;
            }
        }
        
        /// <remarks/>
        public string pRetCSLL {
            get {
                return this.pRetCSLLField;
            }
            set {
                this.pRetCSLLField = value;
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
        public string vBCPISPASEP {
            get {
                return this.vBCPISPASEPField;
            }
            set {
                this.vBCPISPASEPField = value;
            }
        }
        
        /// <remarks/>
        public string pRetPISPASEP {
            get {
                return this.pRetPISPASEPField;
            }
            set {
                this.pRetPISPASEPField = value;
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
        public string vRetOutrasRet {
            get {
                return this.vRetOutrasRetField;
            }
            set {
                this.vRetOutrasRetField = value;
            }
        }
        
        /// <remarks/>
        public string totalAproxTribServ {
            get {
                return this.totalAproxTribServField;
            }
            set {
                this.totalAproxTribServField = value;
            }
        }
        
        /// <remarks/>
        public string xPed {
            get {
                return this.xPedField;
            }
            set {
                this.xPedField = value;
            }
        }
        
        /// <remarks/>
        public string nItemPed {
            get {
                return this.nItemPedField;
            }
            set {
                this.nItemPedField = value;
            }
        }
        
        /// <remarks/>
        public TSTipoCST CSTPisCofins {
            get {
                return this.cSTPisCofinsField;
            }
            set {
                this.cSTPisCofinsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CSTPisCofinsSpecified {
            get {
                return this.cSTPisCofinsFieldSpecified;
            }
            set {
                this.cSTPisCofinsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public TSTipoRetPISCofins tpRetPisCofins {
            get {
                return this.tpRetPisCofinsField;
            }
            set {
                this.tpRetPisCofinsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tpRetPisCofinsSpecified {
            get {
                return this.tpRetPisCofinsFieldSpecified;
            }
            set {
                this.tpRetPisCofinsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cNBS {
            get {
                return this.cNBSField;
            }
            set {
                this.cNBSField = value;
            }
        }
    }
}
