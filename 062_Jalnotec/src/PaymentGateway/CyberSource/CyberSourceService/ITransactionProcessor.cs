namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {
    using System;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:schemas-cybersource-com:transaction-data:TransactionProcessor", ConfigurationName="Jalnotec.PaymentGateway.CyberSource.CyberSourceService.ITransactionProcessor")]
    public interface ITransactionProcessor {
        
        [System.ServiceModel.OperationContractAttribute(Action="runTransaction", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<outputMessageOut> runTransactionAsync(inputMessageIn request);
    }
}
