using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "TokenService", WrapperNamespace = "urn:ws.paymentech.net/PaymentechGateway", IsWrapped = true)]
	public class TokenServiceRequest1
	{
		[MessageBodyMember(Namespace = "urn:ws.paymentech.net/PaymentechGateway", Order = 0)]
		public TokenServiceRequest tokenServiceRequest;

		public TokenServiceRequest1()
		{
		}

		public TokenServiceRequest1(TokenServiceRequest tokenServiceRequest)
		{
			this.tokenServiceRequest = tokenServiceRequest;
		}
	}
}
