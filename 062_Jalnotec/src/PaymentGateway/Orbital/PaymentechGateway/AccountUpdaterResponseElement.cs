/*
 * Defines the reply to an account updater call as a WCF data contract that DataContractSerializer
 * fills from the service's XML. It repeats the identifying values of the request and adds status,
 * processing status, message and response time. Every property is marked required, so a reply
 * missing any of these elements fails to deserialize rather than yielding nulls. Values are kept
 * as the raw strings that arrive, with no parsing into numbers or dates. The serializer reads the
 * elements in the sequence set by the Order values.
 */
#pragma warning disable 1591

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountUpdaterResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class AccountUpdaterResponseElement {
        
        /// <summary>
        /// Backing fields hold the element text exactly as received, and each property below only
        /// reads or writes its own field.
        /// </summary>
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string customerRefNumField;
        
        private string customerProfileActionField;
        
        private string scheduledDateField;
        
        private string statusField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        private string respDateTimeField;
        
        /// <summary>
        /// Without an Order this member gets the default of -1 and is expected first, before bin at
        /// Order 1. Because the property name is the element name, renaming it would stop the reply
        /// from binding.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=1)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string customerRefNum {
            get {
                return this.customerRefNumField;
            }
            set {
                this.customerRefNumField = value;
            }
        }
        
        /// <summary>
        /// In the request this element is optional, but here it is required, so a reply that leaves
        /// it out throws during deserialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string customerProfileAction {
            get {
                return this.customerProfileActionField;
            }
            set {
                this.customerProfileActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string scheduledDate {
            get {
                return this.scheduledDateField;
            }
            set {
                this.scheduledDateField = value;
            }
        }
        
        /// <summary>
        /// Both status and procStatus stay as strings, so any check of success or failure is up to
        /// the caller, which compares the text as it arrived.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
        
        /// <summary>
        /// The timestamp is kept as text rather than a DateTime. Its format is whatever the service
        /// sends, and any parsing happens outside this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string respDateTime {
            get {
                return this.respDateTimeField;
            }
            set {
                this.respDateTimeField = value;
            }
        }
    }
}
#pragma warning restore 1591
