namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
  [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
  [System.ServiceModel.MessageContractAttribute(WrapperName="BatchClose", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
  public partial class BatchCloseRequest
  {
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
    public Credentials credentials;
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
    public Application application;
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
    public Terminal terminal;
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
    public Batch batch;
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public ExtendedParameters[] extendedParameters;
    
    public BatchCloseRequest()
    {
    }

    public BatchCloseRequest(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
    {
      this.credentials = credentials;
      this.application = application;
      this.terminal = terminal;
      this.batch = batch;
      this.extendedParameters = extendedParameters;
    }
  }
}
