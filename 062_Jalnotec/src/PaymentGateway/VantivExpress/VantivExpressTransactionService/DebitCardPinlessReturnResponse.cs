namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  [System.ServiceModel.MessageContractAttribute(WrapperName="DebitCardPinlessReturnResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
  public partial class DebitCardPinlessReturnResponse
  {
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
    public Response response;
    
    public DebitCardPinlessReturnResponse()
    {
    }

    public DebitCardPinlessReturnResponse(Response response)
    {
      this.response = response;
    }
  }
}
