namespace nfse_infisc_gif_rtc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://ws.pc.gif.com.br/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.pc.gif.com.br/", IsNullable=false)]
    public class notaNacional {
        
        private string chaveAcessoNacionalField;
        
        private string numeroField;
        
        private string cTribNacField;
        
        private string cTribMunField;
        
        private TCRTCIBSCBS iBSCBSField;
        
        /// <remarks/>
        public string chaveAcessoNacional {
            get {
                return this.chaveAcessoNacionalField;
            }
            set {
                this.chaveAcessoNacionalField = value;
            }
        }
        
        /// <remarks/>
        public string numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        public string cTribNac {
            get {
                return this.cTribNacField;
            }
            set {
                this.cTribNacField = value;
            }
        }
        
        /// <remarks/>
        public string cTribMun {
            get {
                return this.cTribMunField;
            }
            set {
                this.cTribMunField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCIBSCBS IBSCBS {
            get {
                return this.iBSCBSField;
            }
            set {
                this.iBSCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCIBSCBS {
        
        private string cLocalidadeIncidField;
        
        private string xLocalidadeIncidField;
        
        private string pRedutorField;
        
        private TCRTCValoresIBSCBS valoresField;
        
        private TCRTCTotalCIBS totCIBSField;
        
        /// <remarks/>
        public string cLocalidadeIncid {
            get {
                return this.cLocalidadeIncidField;
            }
            set {
                this.cLocalidadeIncidField = value;
            }
        }
        
        /// <remarks/>
        public string xLocalidadeIncid {
            get {
                return this.xLocalidadeIncidField;
            }
            set {
                this.xLocalidadeIncidField = value;
            }
        }
        
        /// <remarks/>
        public string pRedutor {
            get {
                return this.pRedutorField;
            }
            set {
                this.pRedutorField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCValoresIBSCBS valores {
            get {
                return this.valoresField;
            }
            set {
                this.valoresField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalCIBS totCIBS {
            get {
                return this.totCIBSField;
            }
            set {
                this.totCIBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCValoresIBSCBS {
        
        private string vBCField;
        
        private string vCalcReeRepResField;
        
        private TCRTCValoresIBSCBSUF ufField;
        
        private TCRTCValoresIBSCBSMun munField;
        
        private TCRTCValoresIBSCBSFed fedField;
        
        /// <remarks/>
        public string vBC {
            get {
                return this.vBCField;
            }
            set {
                this.vBCField = value;
            }
        }
        
        /// <remarks/>
        public string vCalcReeRepRes {
            get {
                return this.vCalcReeRepResField;
            }
            set {
                this.vCalcReeRepResField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCValoresIBSCBSUF uf {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCValoresIBSCBSMun mun {
            get {
                return this.munField;
            }
            set {
                this.munField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCValoresIBSCBSFed fed {
            get {
                return this.fedField;
            }
            set {
                this.fedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCValoresIBSCBSUF {
        
        private string pIBSUFField;
        
        private string pRedAliqUFField;
        
        private string pAliqEfetUFField;
        
        /// <remarks/>
        public string pIBSUF {
            get {
                return this.pIBSUFField;
            }
            set {
                this.pIBSUFField = value;
            }
        }
        
        /// <remarks/>
        public string pRedAliqUF {
            get {
                return this.pRedAliqUFField;
            }
            set {
                this.pRedAliqUFField = value;
            }
        }
        
        /// <remarks/>
        public string pAliqEfetUF {
            get {
                return this.pAliqEfetUFField;
            }
            set {
                this.pAliqEfetUFField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCValoresIBSCBSMun {
        
        private string pIBSMunField;
        
        private string pRedAliqMunField;
        
        private string pAliqEfetMunField;
        
        /// <remarks/>
        public string pIBSMun {
            get {
                return this.pIBSMunField;
            }
            set {
                this.pIBSMunField = value;
            }
        }
        
        /// <remarks/>
        public string pRedAliqMun {
            get {
                return this.pRedAliqMunField;
            }
            set {
                this.pRedAliqMunField = value;
            }
        }
        
        /// <remarks/>
        public string pAliqEfetMun {
            get {
                return this.pAliqEfetMunField;
            }
            set {
                this.pAliqEfetMunField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCValoresIBSCBSFed {
        
        private string pCBSField;
        
        private string pRedAliqCBSField;
        
        private string pAliqEfetCBSField;
        
        /// <remarks/>
        public string pCBS {
            get {
                return this.pCBSField;
            }
            set {
                this.pCBSField = value;
            }
        }
        
        /// <remarks/>
        public string pRedAliqCBS {
            get {
                return this.pRedAliqCBSField;
            }
            set {
                this.pRedAliqCBSField = value;
            }
        }
        
        /// <remarks/>
        public string pAliqEfetCBS {
            get {
                return this.pAliqEfetCBSField;
            }
            set {
                this.pAliqEfetCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalCIBS {
        
        private string vTotNFField;
        
        private TCRTCTotalIBS gIBSField;
        
        private TCRTCTotalCBS gCBSField;
        
        private TCRTCTotalTribRegular gTribRegularField;
        
        private TCRTCTotalTribCompraGov gTribCompraGovField;
        
        /// <remarks/>
        public string vTotNF {
            get {
                return this.vTotNFField;
            }
            set {
                this.vTotNFField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalIBS gIBS {
            get {
                return this.gIBSField;
            }
            set {
                this.gIBSField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalCBS gCBS {
            get {
                return this.gCBSField;
            }
            set {
                this.gCBSField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalTribRegular gTribRegular {
            get {
                return this.gTribRegularField;
            }
            set {
                this.gTribRegularField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalTribCompraGov gTribCompraGov {
            get {
                return this.gTribCompraGovField;
            }
            set {
                this.gTribCompraGovField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalIBS {
        
        private string vIBSTotField;
        
        private TCRTCTotalIBSCredPres gIBSCredPresField;
        
        private TCRTCTotalIBSUF gIBSUFTotField;
        
        private TCRTCTotalIBSMun gIBSMunTotField;
        
        /// <remarks/>
        public string vIBSTot {
            get {
                return this.vIBSTotField;
            }
            set {
                this.vIBSTotField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalIBSCredPres gIBSCredPres {
            get {
                return this.gIBSCredPresField;
            }
            set {
                this.gIBSCredPresField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalIBSUF gIBSUFTot {
            get {
                return this.gIBSUFTotField;
            }
            set {
                this.gIBSUFTotField = value;
            }
        }
        
        /// <remarks/>
        public TCRTCTotalIBSMun gIBSMunTot {
            get {
                return this.gIBSMunTotField;
            }
            set {
                this.gIBSMunTotField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalIBSCredPres {
        
        private string pCredPresIBSField;
        
        private string vCredPresIBSField;
        
        /// <remarks/>
        public string pCredPresIBS {
            get {
                return this.pCredPresIBSField;
            }
            set {
                this.pCredPresIBSField = value;
            }
        }
        
        /// <remarks/>
        public string vCredPresIBS {
            get {
                return this.vCredPresIBSField;
            }
            set {
                this.vCredPresIBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalIBSUF {
        
        private string vDifUFField;
        
        private string vIBSUFField;
        
        /// <remarks/>
        public string vDifUF {
            get {
                return this.vDifUFField;
            }
            set {
                this.vDifUFField = value;
            }
        }
        
        /// <remarks/>
        public string vIBSUF {
            get {
                return this.vIBSUFField;
            }
            set {
                this.vIBSUFField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalIBSMun {
        
        private string vDifMunField;
        
        private string vIBSMunField;
        
        /// <remarks/>
        public string vDifMun {
            get {
                return this.vDifMunField;
            }
            set {
                this.vDifMunField = value;
            }
        }
        
        /// <remarks/>
        public string vIBSMun {
            get {
                return this.vIBSMunField;
            }
            set {
                this.vIBSMunField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalCBS {
        
        private TCRTCTotalCBSCredPres gCBSCredPresField;
        
        private string vDifCBSField;
        
        private string vCBSField;
        
        /// <remarks/>
        public TCRTCTotalCBSCredPres gCBSCredPres {
            get {
                return this.gCBSCredPresField;
            }
            set {
                this.gCBSCredPresField = value;
            }
        }
        
        /// <remarks/>
        public string vDifCBS {
            get {
                return this.vDifCBSField;
            }
            set {
                this.vDifCBSField = value;
            }
        }
        
        /// <remarks/>
        public string vCBS {
            get {
                return this.vCBSField;
            }
            set {
                this.vCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalCBSCredPres {
        
        private string pCredPresCBSField;
        
        private string vCredPresCBSField;
        
        /// <remarks/>
        public string pCredPresCBS {
            get {
                return this.pCredPresCBSField;
            }
            set {
                this.pCredPresCBSField = value;
            }
        }
        
        /// <remarks/>
        public string vCredPresCBS {
            get {
                return this.vCredPresCBSField;
            }
            set {
                this.vCredPresCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalTribRegular {
        
        private string pAliqEfeRegIBSUFField;
        
        private string vTribRegIBSUFField;
        
        private string pAliqEfeRegIBSMunField;
        
        private string vTribRegIBSMunField;
        
        private string pAliqEfeRegCBSField;
        
        private string vTribRegCBSField;
        
        /// <remarks/>
        public string pAliqEfeRegIBSUF {
            get {
                return this.pAliqEfeRegIBSUFField;
            }
            set {
                this.pAliqEfeRegIBSUFField = value;
            }
        }
        
        /// <remarks/>
        public string vTribRegIBSUF {
            get {
                return this.vTribRegIBSUFField;
            }
            set {
                this.vTribRegIBSUFField = value;
            }
        }
        
        /// <remarks/>
        public string pAliqEfeRegIBSMun {
            get {
                return this.pAliqEfeRegIBSMunField;
            }
            set {
                this.pAliqEfeRegIBSMunField = value;
            }
        }
        
        /// <remarks/>
        public string vTribRegIBSMun {
            get {
                return this.vTribRegIBSMunField;
            }
            set {
                this.vTribRegIBSMunField = value;
            }
        }
        
        /// <remarks/>
        public string pAliqEfeRegCBS {
            get {
                return this.pAliqEfeRegCBSField;
            }
            set {
                this.pAliqEfeRegCBSField = value;
            }
        }
        
        /// <remarks/>
        public string vTribRegCBS {
            get {
                return this.vTribRegCBSField;
            }
            set {
                this.vTribRegCBSField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.pc.gif.com.br/")]
    public class TCRTCTotalTribCompraGov {
        
        private string pIBSUFField;
        
        private string vIBSUFField;
        
        private string pIBSMunField;
        
        private string vIBSMunField;
        
        private string pCBSField;
        
        private string vCBSField;
        
        /// <remarks/>
        public string pIBSUF {
            get {
                return this.pIBSUFField;
            }
            set {
                this.pIBSUFField = value;
            }
        }
        
        /// <remarks/>
        public string vIBSUF {
            get {
                return this.vIBSUFField;
            }
            set {
                this.vIBSUFField = value;
            }
        }
        
        /// <remarks/>
        public string pIBSMun {
            get {
                return this.pIBSMunField;
            }
            set {
                this.pIBSMunField = value;
            }
        }
        
        /// <remarks/>
        public string vIBSMun {
            get {
                return this.vIBSMunField;
            }
            set {
                this.vIBSMunField = value;
            }
        }
        
        /// <remarks/>
        public string pCBS {
            get {
                return this.pCBSField;
            }
            set {
                this.pCBSField = value;
            }
        }
        
        /// <remarks/>
        public string vCBS {
            get {
                return this.vCBSField;
            }
            set {
                this.vCBSField = value;
            }
        }
    }
}
