namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "CreditCardAdjustment", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public partial class CreditCardAdjustmentRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Transaction transaction;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        [XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;

        public CreditCardAdjustmentRequest()
        {
        }

        public CreditCardAdjustmentRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }
}
