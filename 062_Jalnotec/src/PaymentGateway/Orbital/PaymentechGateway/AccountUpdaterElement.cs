#pragma warning disable 1591

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    
    
    [System.Diagnostics.DebuggerStepThrough()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccountUpdaterElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public partial class AccountUpdaterElement {
        
        /// <summary>
        /// Backing fields for the properties below, one per element, all plain strings that keep
        /// whatever text the caller assigns.
        /// </summary>
        private string orbitalConnectionUsernameField;
        
        private string orbitalConnectionPasswordField;
        
        private string versionField;
        
        private string binField;
        
        private string merchantIDField;
        
        private string customerRefNumField;
        
        private string customerProfileActionField;
        
        private string scheduledDateField;
        
        /// <summary>
        /// With no Order this member takes the default of -1 and is written first, ahead of Order
        /// 1. It is not required, and with EmitDefaultValue false a null username leaves the
        /// element out entirely.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string orbitalConnectionPassword {
            get {
                return this.orbitalConnectionPasswordField;
            }
            set {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        /// <summary>
        /// IsRequired together with EmitDefaultValue false means a null value here makes
        /// serialization throw instead of quietly dropping the element. The same holds for bin,
        /// merchantID and customerRefNum, so all four must be set first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string customerRefNum {
            get {
                return this.customerRefNumField;
            }
            set {
                this.customerRefNumField = value;
            }
        }
        
        /// <summary>
        /// This member and scheduledDate are optional, so when they are null their elements are
        /// simply left out of the request.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string customerProfileAction {
            get {
                return this.customerProfileActionField;
            }
            set {
                this.customerProfileActionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string scheduledDate {
            get {
                return this.scheduledDateField;
            }
            set {
                this.scheduledDateField = value;
            }
        }
    }
}
#pragma warning restore 1591
