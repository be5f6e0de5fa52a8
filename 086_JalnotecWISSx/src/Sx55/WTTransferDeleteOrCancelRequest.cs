namespace Jalnotec.WIS.Sx.Sx55
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Nxtrend.WS")]
    public partial class WTTransferDeleteOrCancelRequest {
        
        private int warehouseTransferNumberField;
        
        private int warehouseTransferSuffixField;
        
        private bool deleteTransferFlagField;
        
        /// <remarks/>
        public int warehouseTransferNumber {
            get {
                return this.warehouseTransferNumberField;
            }
            set {
                this.warehouseTransferNumberField = value;
            }
        }
        
        /// <remarks/>
        public int warehouseTransferSuffix {
            get {
                return this.warehouseTransferSuffixField;
            }
            set {
                this.warehouseTransferSuffixField = value;
            }
        }
        
        /// <remarks/>
        public bool deleteTransferFlag {
            get {
                return this.deleteTransferFlagField;
            }
            set {
                this.deleteTransferFlagField = value;
            }
        }
    }
}
