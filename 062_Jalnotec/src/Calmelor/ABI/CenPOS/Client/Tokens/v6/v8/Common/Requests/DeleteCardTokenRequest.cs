namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCardTokenRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Co" +
        "mmon.Requests")]
    public class DeleteCardTokenRequest : Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest {
        
        private string TokenIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TokenId {
            get {
                return this.TokenIdField;
            }
            set {
                this.TokenIdField = value;
            }
        }
    }
}
