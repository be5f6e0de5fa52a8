namespace Jalnotec.PaymentGateway.Paymetric
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [ServiceContractAttribute(Namespace="http://Paymetric/XiPaySoap30", ConfigurationName="Jalnotec.PaymentGateway.Paymetric.XiPayWSSoap")]
    public interface XiPayWSSoap
    {
        [OperationContractAttribute(Action="Paymetric/XiPaySoap30/action/XiGGE.SoapOp", ReplyAction="*")]
        System.Threading.Tasks.Task<SoapOpResponse> SoapOpAsync(SoapOpRequest request);
    }
}
