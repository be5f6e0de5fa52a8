using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[DebuggerStepThrough]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[MessageContract(WrapperName = "TransactionStatus", WrapperNamespace = "urn:ws.paymentech.net/PaymentechGateway", IsWrapped = true)]
	public class TransactionStatusRequest
	{
		[MessageBodyMember(Namespace = "urn:ws.paymentech.net/PaymentechGateway", Order = 0)]
		public TransactionStatusElement transactionStatusRequest;

		public TransactionStatusRequest()
		{
		}

		public TransactionStatusRequest(TransactionStatusElement transactionStatusRequest)
		{
			this.transactionStatusRequest = transactionStatusRequest;
		}
	}
}
