namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  [System.ServiceModel.MessageContractAttribute(WrapperName="BatchCloseResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
  public partial class BatchCloseResponse
  {
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
    public Response response;
    
    public BatchCloseResponse()
    {
    }

    public BatchCloseResponse(Response response)
    {
      this.response = response;
    }
  }
}
