using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EBTBalanceInquiryResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class EBTBalanceInquiryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public EBTBalanceInquiryResponse()
        {
        }
        
        public EBTBalanceInquiryResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EBTReversal", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class EBTReversalRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        public EBT ebt;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public EBTReversalRequest()
        {
        }
        
        public EBTReversalRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.ebt = ebt;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "EBTReversalResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class EBTReversalResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public EBTReversalResponse()
        {
        }
        
        public EBTReversalResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardActivate", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardActivateRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardActivateRequest()
        {
        }
        
        public GiftCardActivateRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardActivateResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardActivateResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardActivateResponse()
        {
        }
        
        public GiftCardActivateResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardSale", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardSaleRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardSaleRequest()
        {
        }
        
        public GiftCardSaleRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardSaleResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardSaleResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardSaleResponse()
        {
        }
        
        public GiftCardSaleResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardReload", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardReloadRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardReloadRequest()
        {
        }
        
        public GiftCardReloadRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardReloadResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardReloadResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardReloadResponse()
        {
        }
        
        public GiftCardReloadResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardCredit", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardCreditRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardCreditRequest()
        {
        }
        
        public GiftCardCreditRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardCreditResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardCreditResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardCreditResponse()
        {
        }
        
        public GiftCardCreditResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardReturn", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardReturnRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardReturnRequest()
        {
        }
        
        public GiftCardReturnRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardReturnResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardReturnResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardReturnResponse()
        {
        }
        
        public GiftCardReturnResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardBalanceInquiry", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardBalanceInquiryRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardBalanceInquiryRequest()
        {
        }
        
        public GiftCardBalanceInquiryRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardBalanceInquiryResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardBalanceInquiryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardBalanceInquiryResponse()
        {
        }
        
        public GiftCardBalanceInquiryResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardUnload", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardUnloadRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardUnloadRequest()
        {
        }
        
        public GiftCardUnloadRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardUnloadResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardUnloadResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardUnloadResponse()
        {
        }
        
        public GiftCardUnloadResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardClose", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardCloseRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardCloseRequest()
        {
        }
        
        public GiftCardCloseRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardCloseResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardCloseResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardCloseResponse()
        {
        }
        
        public GiftCardCloseResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardAuthorization", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardAuthorizationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardAuthorizationRequest()
        {
        }
        
        public GiftCardAuthorizationRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardAuthorizationResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardAuthorizationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardAuthorizationResponse()
        {
        }
        
        public GiftCardAuthorizationResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardAuthorizationCompletion", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardAuthorizationCompletionRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardAuthorizationCompletionRequest()
        {
        }
        
        public GiftCardAuthorizationCompletionRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardAuthorizationCompletionResponse", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardAuthorizationCompletionResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Response response;
        
        public GiftCardAuthorizationCompletionResponse()
        {
        }
        
        public GiftCardAuthorizationCompletionResponse(Response response)
        {
            this.response = response;
        }
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "GiftCardReversal", WrapperNamespace = "https://transaction.elementexpress.com", IsWrapped = true)]
    public class GiftCardReversalRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 0)]
        public Credentials credentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 1)]
        public Application application;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 2)]
        public Terminal terminal;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 3)]
        public Card card;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 4)]
        public Transaction transaction;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "https://transaction.elementexpress.com", Order = 5)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public ExtendedParameters[] extendedParameters;
        
        public GiftCardReversalRequest()
        {
        }
        
        public GiftCardReversalRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.card = card;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }
}
