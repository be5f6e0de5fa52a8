namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  [System.ServiceModel.MessageContractAttribute(WrapperName="CreditCardVoidResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
  public partial class CreditCardVoidResponse
  {
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
    public Response response;
    
    public CreditCardVoidResponse()
    {
    }

    public CreditCardVoidResponse(Response response)
    {
      this.response = response;
    }
  }
}
