namespace Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualTerminalWebServiceRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Com" +
        "mon")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddCardTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GetTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.UseTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ModifyAchTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ModifyCardTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteAchTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.DeleteCardTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GenerateCryptoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.GenerateCheckCryptoRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ValidateCardRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.ShareTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.InvalidateAccessTokenRequest))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.AddAchTokenRequest))]
    public class VirtualTerminalWebServiceRequest {
        
        private int MerchantIdField;
        
        private string PasswordField;
        
        private string UserIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int MerchantId {
            get {
                return this.MerchantIdField;
            }
            set {
                this.MerchantIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
}
