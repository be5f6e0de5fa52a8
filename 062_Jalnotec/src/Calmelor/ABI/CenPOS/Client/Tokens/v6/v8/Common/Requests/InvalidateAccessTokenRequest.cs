namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InvalidateAccessTokenRequest", Namespace="http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.C" +
        "ommon.Requests")]
    public class InvalidateAccessTokenRequest : Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests.SecureVirtualTerminalWebServiceRequest {
    }
}
