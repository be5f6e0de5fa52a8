namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateCardRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Co" +
        "mmon.Requests")]
    public class ValidateCardRequest : Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest {
        
        private string CardExpirationDateField;
        
        private string CardNumberField;
        
        private string CardVerificationNumberField;
        
        private string CustomerBillingAddressField;
        
        private string CustomerZipCodeField;
        
        private string NameOnCardField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardExpirationDate {
            get {
                return this.CardExpirationDateField;
            }
            set {
                this.CardExpirationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardNumber {
            get {
                return this.CardNumberField;
            }
            set {
                this.CardNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CardVerificationNumber {
            get {
                return this.CardVerificationNumberField;
            }
            set {
                this.CardVerificationNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerBillingAddress {
            get {
                return this.CustomerBillingAddressField;
            }
            set {
                this.CustomerBillingAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerZipCode {
            get {
                return this.CustomerZipCodeField;
            }
            set {
                this.CustomerZipCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NameOnCard {
            get {
                return this.NameOnCardField;
            }
            set {
                this.NameOnCardField = value;
            }
        }
    }
}
