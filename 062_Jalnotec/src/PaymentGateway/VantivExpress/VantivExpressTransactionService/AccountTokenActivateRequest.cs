namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "AccountTokenActivate", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public partial class AccountTokenActivateRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        [XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;

        public AccountTokenActivateRequest()
        {
        }

        public AccountTokenActivateRequest(Credentials credentials, Application application, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.extendedParameters = extendedParameters;
        }
    }
}
