namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContractAttribute(WrapperName="SendAndCommitResponse", WrapperNamespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/Response", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SendAndCommitResponse
    {
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Jalnotec.PaymentGateway.Payeezy.PayeezyService.TransactionResult SendAndCommitResult;

        public SendAndCommitResponse()
        {
        }

        public SendAndCommitResponse(Jalnotec.PaymentGateway.Payeezy.PayeezyService.TransactionResult SendAndCommitResult)
        {
            this.SendAndCommitResult = SendAndCommitResult;
        }
    }
}
