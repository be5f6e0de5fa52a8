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
    public partial class APGetShipFmListRequest {
        
        private double vendorNumberField;
        
        private int shipFromNumberField;
        
        private string phoneNumberField;
        
        private string nameField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private bool includeClosedShipFromsField;
        
        private string sortCodeField;
        
        private int recordLimitField;
        
        /// <remarks/>
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        /// <remarks/>
        public int shipFromNumber {
            get {
                return this.shipFromNumberField;
            }
            set {
                this.shipFromNumberField = value;
            }
        }
        
        /// <remarks/>
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        /// <remarks/>
        public bool includeClosedShipFroms {
            get {
                return this.includeClosedShipFromsField;
            }
            set {
                this.includeClosedShipFromsField = value;
            }
        }
        
        /// <remarks/>
        public string sortCode {
            get {
                return this.sortCodeField;
            }
            set {
                this.sortCodeField = value;
            }
        }
        
        /// <remarks/>
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }
}
