namespace Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientWebServiceResponse", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTermina" +
        "l.Common")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common.VirtualTerminalWebServiceResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.AddCardTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GetTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.UseTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ModifyAchTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ModifyCardTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.DeleteAchTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.DeleteCardTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GenerateCryptoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.GenerateCheckCryptoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ValidateCardResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.ShareTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.InvalidateAccessTokenResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Responses.AddAchTokenResponse))]
    public class ClientWebServiceResponse {
        
        private string MessageField;
        
        private short ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
