using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "TokenServiceResponse", WrapperNamespace = "urn:ws.paymentech.net/PaymentechGateway", IsWrapped = true)]
	public class TokenServiceResponse
	{
		[MessageBodyMember(Namespace = "urn:ws.paymentech.net/PaymentechGateway", Order = 0)]
		public TokenServiceResponseElement @return;

		public TokenServiceResponse()
		{
		}

		public TokenServiceResponse(TokenServiceResponseElement @return)
		{
			this.@return = @return;
		}
	}
}
