namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "TransactionSetup", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public partial class TransactionSetupRequest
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
        public TransactionSetup transactionSetup;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        public Address address;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 6)]
        public PaymentAccount paymentAccount;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 7)]
        [XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;

        public TransactionSetupRequest()
        {
        }

        public TransactionSetupRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, TransactionSetup transactionSetup, Address address, PaymentAccount paymentAccount, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.transactionSetup = transactionSetup;
            this.address = address;
            this.paymentAccount = paymentAccount;
            this.extendedParameters = extendedParameters;
        }
    }
}
