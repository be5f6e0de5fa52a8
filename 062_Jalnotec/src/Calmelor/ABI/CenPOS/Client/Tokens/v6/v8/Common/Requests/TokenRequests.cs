// The Cenpos token service's requests that the generated port type (Tokens) names and no file held,
// written from their callers: PaymentGatewayCenpos sends an AddCardTokenRequest with its card token and a
// GetTokenRequest by customer code; UseTokenRequest is only named.
namespace Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests
{
    using System.Runtime.Serialization;

    [DataContract(Name = "SecureVirtualTerminalWebServiceRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.v6.Common")]
    public class SecureVirtualTerminalWebServiceRequest : Calmelor.ABI.CenPOS.EPayment.VirtualTerminal.Common.VirtualTerminalWebServiceRequest
    {
    }

    [DataContract(Name = "AddCardTokenRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests")]
    public class AddCardTokenRequest : SecureVirtualTerminalWebServiceRequest
    {
        [DataMember]
        public CardToken Token { get; set; }
    }

    [DataContract(Name = "GetTokenRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests")]
    public class GetTokenRequest : SecureVirtualTerminalWebServiceRequest
    {
        [DataMember]
        public string CustomerCode { get; set; }
    }

    [DataContract(Name = "UseTokenRequest", Namespace = "http://schemas.datacontract.org/2004/07/Calmelor.ABI.CenPOS.Client.Tokens.v6.v8.Common.Requests")]
    public class UseTokenRequest : SecureVirtualTerminalWebServiceRequest
    {
    }
}
