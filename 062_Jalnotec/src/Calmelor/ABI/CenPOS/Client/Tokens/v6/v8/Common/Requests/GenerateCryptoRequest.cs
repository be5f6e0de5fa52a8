namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenerateCryptoRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Co" +
        "mmon.Requests")]
    public class GenerateCryptoRequest : Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest {
        
        private decimal AmountField;
        
        private string CardExpirationDateField;
        
        private string CardNumberField;
        
        private string CardVerificationNumberField;
        
        private string CustomerEmailField;
        
        private bool MultiMerchantTokenField;
        
        private string NameOnCardField;
        
        private string OrderNumberField;
        
        private bool RestrictedCryptoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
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
        public string CustomerEmail {
            get {
                return this.CustomerEmailField;
            }
            set {
                this.CustomerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MultiMerchantToken {
            get {
                return this.MultiMerchantTokenField;
            }
            set {
                this.MultiMerchantTokenField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumber {
            get {
                return this.OrderNumberField;
            }
            set {
                this.OrderNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedCrypto {
            get {
                return this.RestrictedCryptoField;
            }
            set {
                this.RestrictedCryptoField = value;
            }
        }
    }
}
