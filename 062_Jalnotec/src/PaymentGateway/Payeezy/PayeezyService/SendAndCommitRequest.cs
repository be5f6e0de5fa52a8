namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContractAttribute(WrapperName="SendAndCommit", WrapperNamespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/Request", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SendAndCommitRequest
    {
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Jalnotec.PaymentGateway.Payeezy.PayeezyService.Transaction SendAndCommitSource;

        public SendAndCommitRequest()
        {
        }

        public SendAndCommitRequest(Jalnotec.PaymentGateway.Payeezy.PayeezyService.Transaction SendAndCommitSource)
        {
            this.SendAndCommitSource = SendAndCommitSource;
        }
    }
}
