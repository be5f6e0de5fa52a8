namespace Jalnotec.PaymentGateway.Payeezy.PayeezyService
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContractAttribute(Namespace="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/", ConfigurationName="Jalnotec.PaymentGateway.Payeezy.PayeezyService.ServiceSoap")]
    public interface ServiceSoap
    {
        [OperationContractAttribute(Action="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/SendAndCommit", ReplyAction="*")]
        [XmlSerializerFormatAttribute(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        System.Threading.Tasks.Task<SendAndCommitResponse> SendAndCommitAsync(SendAndCommitRequest request);
        
        [OperationContractAttribute(Action="http://secure2.e-xact.com/vplug-in/transaction/rpc-enc/TransactionInfo", ReplyAction="*")]
        [XmlSerializerFormatAttribute(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        System.Threading.Tasks.Task<TransactionInfoResponse> TransactionInfoAsync(TransactionInfoRequest request);
    }
}
