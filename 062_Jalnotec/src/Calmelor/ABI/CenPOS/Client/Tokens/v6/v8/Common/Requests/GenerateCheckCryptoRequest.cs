namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenerateCheckCryptoRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Co" +
        "mmon.Requests")]
    public class GenerateCheckCryptoRequest : Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest {
        
        private string AbaNumberField;
        
        private string AccountNumberField;
        
        private decimal AmountField;
        
        private string CheckNumberField;
        
        private string CustomerEmailField;
        
        private string FirstNameField;
        
        private string LastNameField;
        
        private bool MultiMerchantTokenField;
        
        private string OrderNumberField;
        
        private bool RestrictedCryptoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AbaNumber {
            get {
                return this.AbaNumberField;
            }
            set {
                this.AbaNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                this.AccountNumberField = value;
            }
        }
        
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
        public string CheckNumber {
            get {
                return this.CheckNumberField;
            }
            set {
                this.CheckNumberField = value;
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
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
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
