namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContractAttribute(WrapperName="TransactionInfo", WrapperNamespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/Request", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class TransactionInfoRequest
    {
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Jalnotec.PaymentGateway.Payeezy.PayeezyService.Transaction TransactionInfoSource;

        public TransactionInfoRequest()
        {
        }

        public TransactionInfoRequest(Jalnotec.PaymentGateway.Payeezy.PayeezyService.Transaction TransactionInfoSource)
        {
            this.TransactionInfoSource = TransactionInfoSource;
        }
    }
}
