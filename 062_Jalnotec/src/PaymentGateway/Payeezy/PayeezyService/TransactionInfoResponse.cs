namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [MessageContractAttribute(WrapperName="TransactionInfoResponse", WrapperNamespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/Response", IsWrapped=true)]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class TransactionInfoResponse
    {
        [MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Jalnotec.PaymentGateway.Payeezy.PayeezyService.TransactionResult TransactionInfoResult;

        public TransactionInfoResponse()
        {
        }

        public TransactionInfoResponse(Jalnotec.PaymentGateway.Payeezy.PayeezyService.TransactionResult TransactionInfoResult)
        {
            this.TransactionInfoResult = TransactionInfoResult;
        }
    }
}
