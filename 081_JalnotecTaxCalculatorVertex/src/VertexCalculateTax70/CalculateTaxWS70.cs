namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vertexinc.com/oseries/services/CalculateTax70", ConfigurationName="Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70.CalculateTaxWS70")]
    public interface CalculateTaxWS70
    {
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*"), System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxgisResponseType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(DatePeriodType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxgisRequestType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(LineItemASOType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxSynchronizationResponseType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxSynchronizationRequestType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxTransactionResponseType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(LineItemBITIType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(LineItemAMIType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(CompanyCodeType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(PartyType)), System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxTransactionRequestType))]
        System.Threading.Tasks.Task<Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70.calculateTaxResponse> calculateTax70Async(Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70.calculateTaxRequest request);
    }
}
