namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EnhancedBINQueryResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public partial class EnhancedBINQueryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;

        public EnhancedBINQueryResponse()
        {
        }

        public EnhancedBINQueryResponse(Response response)
        {
            this.response = response;
        }
    }
}
