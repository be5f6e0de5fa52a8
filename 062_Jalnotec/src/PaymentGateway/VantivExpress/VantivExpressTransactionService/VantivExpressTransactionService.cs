namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BatchItemQuery", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class BatchItemQueryRequest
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

        public BatchItemQueryRequest()
        {
        }
        
        public BatchItemQueryRequest(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.batch = batch;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BatchItemQueryResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class BatchItemQueryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public BatchItemQueryResponse()
        {
        }
        
        public BatchItemQueryResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BatchTotalsQuery", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class BatchTotalsQueryRequest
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

        public BatchTotalsQueryRequest()
        {
        }
        
        public BatchTotalsQueryRequest(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.batch = batch;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="BatchTotalsQueryResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class BatchTotalsQueryResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public BatchTotalsQueryResponse()
        {
        }
        
        public BatchTotalsQueryResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckSale", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckSaleRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public DemandDepositAccount demandDepositAccount;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public Identification identification;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        public Address address;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckSaleRequest()
        {
        }
        
        public CheckSaleRequest(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.demandDepositAccount = demandDepositAccount;
            this.transaction = transaction;
            this.identification = identification;
            this.address = address;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckSaleResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckSaleResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckSaleResponse()
        {
        }
        
        public CheckSaleResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckCredit", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckCreditRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public DemandDepositAccount demandDepositAccount;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public Identification identification;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        public Address address;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckCreditRequest()
        {
        }
        
        public CheckCreditRequest(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.demandDepositAccount = demandDepositAccount;
            this.transaction = transaction;
            this.identification = identification;
            this.address = address;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckCreditResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckCreditResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckCreditResponse()
        {
        }
        
        public CheckCreditResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVerification", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckVerificationRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public DemandDepositAccount demandDepositAccount;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public Identification identification;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        public Address address;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckVerificationRequest()
        {
        }
        
        public CheckVerificationRequest(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.demandDepositAccount = demandDepositAccount;
            this.transaction = transaction;
            this.identification = identification;
            this.address = address;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVerificationResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckVerificationResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckVerificationResponse()
        {
        }
        
        public CheckVerificationResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckReturn", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckReturnRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckReturnRequest()
        {
        }
        
        public CheckReturnRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckReturnResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckReturnResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckReturnResponse()
        {
        }
        
        public CheckReturnResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVoid", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckVoidRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckVoidRequest()
        {
        }
        
        public CheckVoidRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckVoidResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckVoidResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckVoidResponse()
        {
        }
        
        public CheckVoidResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckReversal", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckReversalRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public CheckReversalRequest()
        {
        }
        
        public CheckReversalRequest(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            this.credentials = credentials;
            this.application = application;
            this.terminal = terminal;
            this.transaction = transaction;
            this.extendedParameters = extendedParameters;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckReversalResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class CheckReversalResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public CheckReversalResponse()
        {
        }
        
        public CheckReversalResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTSale", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTSaleRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Card card;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public EBT ebt;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public EBTSaleRequest()
        {
        }
        
        public EBTSaleRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTSaleResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTSaleResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public EBTSaleResponse()
        {
        }
        
        public EBTSaleResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTCredit", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTCreditRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Card card;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public EBT ebt;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public EBTCreditRequest()
        {
        }
        
        public EBTCreditRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTCreditResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTCreditResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public EBTCreditResponse()
        {
        }
        
        public EBTCreditResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTVoucher", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTVoucherRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Card card;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public EBT ebt;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public EBTVoucherRequest()
        {
        }
        
        public EBTVoucherRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTVoucherResponse", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTVoucherResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Response response;

        public EBTVoucherResponse()
        {
        }
        
        public EBTVoucherResponse(Response response)
        {
            this.response = response;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EBTBalanceInquiry", WrapperNamespace="https://transaction.elementexpress.com", IsWrapped=true)]
    public class EBTBalanceInquiryRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=0)]
        public Credentials credentials;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=1)]
        public Application application;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=2)]
        public Terminal terminal;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=3)]
        public Card card;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=4)]
        public Transaction transaction;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=5)]
        public EBT ebt;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://transaction.elementexpress.com", Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ExtendedParameters[] extendedParameters;

        public EBTBalanceInquiryRequest()
        {
        }
        
        public EBTBalanceInquiryRequest(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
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
}
