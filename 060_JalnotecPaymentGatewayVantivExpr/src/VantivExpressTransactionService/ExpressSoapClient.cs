namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.ServiceModel;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class ExpressSoapClient : ClientBase<ExpressSoapSync>, ExpressSoap
    {
        
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), ExpressSoapClient.GetEndpointAddress(endpointConfiguration))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress))
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ExpressSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public System.Threading.Tasks.Task<Response> HealthCheckAsync(Credentials credentials, Application application)
        {
            return base.Channel.HealthCheckAsync(credentials, application);
        }
        
        public System.Threading.Tasks.Task<Response> TimeCheckAsync(Credentials credentials, Application application)
        {
            return base.Channel.TimeCheckAsync(credentials, application);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AccountTokenCreateResponse> ExpressSoap.AccountTokenCreateAsync(AccountTokenCreateRequest request)
        {
            return base.Channel.AccountTokenCreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<AccountTokenCreateResponse> AccountTokenCreateAsync(Credentials credentials, Application application, ExtendedParameters[] extendedParameters)
        {
            AccountTokenCreateRequest inValue = new AccountTokenCreateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).AccountTokenCreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AccountTokenActivateResponse> ExpressSoap.AccountTokenActivateAsync(AccountTokenActivateRequest request)
        {
            return base.Channel.AccountTokenActivateAsync(request);
        }
        
        public System.Threading.Tasks.Task<AccountTokenActivateResponse> AccountTokenActivateAsync(Credentials credentials, Application application, ExtendedParameters[] extendedParameters)
        {
            AccountTokenActivateRequest inValue = new AccountTokenActivateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).AccountTokenActivateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<MagneprintDataDecryptResponse> ExpressSoap.MagneprintDataDecryptAsync(MagneprintDataDecryptRequest request)
        {
            return base.Channel.MagneprintDataDecryptAsync(request);
        }
        
        public System.Threading.Tasks.Task<MagneprintDataDecryptResponse> MagneprintDataDecryptAsync(Credentials credentials, Application application, Terminal terminal, Card card, ExtendedParameters[] extendedParameters)
        {
            MagneprintDataDecryptRequest inValue = new MagneprintDataDecryptRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).MagneprintDataDecryptAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TransactionSetupResponse> ExpressSoap.TransactionSetupAsync(TransactionSetupRequest request)
        {
            return base.Channel.TransactionSetupAsync(request);
        }
        
        public System.Threading.Tasks.Task<TransactionSetupResponse> TransactionSetupAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, TransactionSetup transactionSetup, Address address, PaymentAccount paymentAccount, ExtendedParameters[] extendedParameters)
        {
            TransactionSetupRequest inValue = new TransactionSetupRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.transactionSetup = transactionSetup;
            inValue.address = address;
            inValue.paymentAccount = paymentAccount;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).TransactionSetupAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BINQueryResponse> ExpressSoap.BINQueryAsync(BINQueryRequest request)
        {
            return base.Channel.BINQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<BINQueryResponse> BINQueryAsync(Credentials credentials, Application application, Terminal terminal, Card card, ExtendedParameters[] extendedParameters)
        {
            BINQueryRequest inValue = new BINQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).BINQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EnhancedBINQueryResponse> ExpressSoap.EnhancedBINQueryAsync(EnhancedBINQueryRequest request)
        {
            return base.Channel.EnhancedBINQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<EnhancedBINQueryResponse> EnhancedBINQueryAsync(Credentials credentials, Application application, Terminal terminal, Card card, ExtendedParameters[] extendedParameters)
        {
            EnhancedBINQueryRequest inValue = new EnhancedBINQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EnhancedBINQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TransactionSetupExpireResponse> ExpressSoap.TransactionSetupExpireAsync(TransactionSetupExpireRequest request)
        {
            return base.Channel.TransactionSetupExpireAsync(request);
        }
        
        public System.Threading.Tasks.Task<TransactionSetupExpireResponse> TransactionSetupExpireAsync(Credentials credentials, Application application, TransactionSetup transactionSetup, ExtendedParameters[] extendedParameters)
        {
            TransactionSetupExpireRequest inValue = new TransactionSetupExpireRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.transactionSetup = transactionSetup;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).TransactionSetupExpireAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardSaleResponse> ExpressSoap.CreditCardSaleAsync(CreditCardSaleRequest request)
        {
            return base.Channel.CreditCardSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardSaleResponse> CreditCardSaleAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, Address address, ExtendedParameters[] extendedParameters)
        {
            CreditCardSaleRequest inValue = new CreditCardSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardAuthorizationResponse> ExpressSoap.CreditCardAuthorizationAsync(CreditCardAuthorizationRequest request)
        {
            return base.Channel.CreditCardAuthorizationAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardAuthorizationResponse> CreditCardAuthorizationAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, Address address, ExtendedParameters[] extendedParameters)
        {
            CreditCardAuthorizationRequest inValue = new CreditCardAuthorizationRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardAuthorizationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardAuthorizationCompletionResponse> ExpressSoap.CreditCardAuthorizationCompletionAsync(CreditCardAuthorizationCompletionRequest request)
        {
            return base.Channel.CreditCardAuthorizationCompletionAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardAuthorizationCompletionResponse> CreditCardAuthorizationCompletionAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardAuthorizationCompletionRequest inValue = new CreditCardAuthorizationCompletionRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardAuthorizationCompletionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardForceResponse> ExpressSoap.CreditCardForceAsync(CreditCardForceRequest request)
        {
            return base.Channel.CreditCardForceAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardForceResponse> CreditCardForceAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardForceRequest inValue = new CreditCardForceRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardForceAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardCreditResponse> ExpressSoap.CreditCardCreditAsync(CreditCardCreditRequest request)
        {
            return base.Channel.CreditCardCreditAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardCreditResponse> CreditCardCreditAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardCreditRequest inValue = new CreditCardCreditRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardCreditAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardAdjustmentResponse> ExpressSoap.CreditCardAdjustmentAsync(CreditCardAdjustmentRequest request)
        {
            return base.Channel.CreditCardAdjustmentAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardAdjustmentResponse> CreditCardAdjustmentAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardAdjustmentRequest inValue = new CreditCardAdjustmentRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardAdjustmentAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardReversalResponse> ExpressSoap.CreditCardReversalAsync(CreditCardReversalRequest request)
        {
            return base.Channel.CreditCardReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardReversalResponse> CreditCardReversalAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardReversalRequest inValue = new CreditCardReversalRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardReversalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardIncrementalAuthorizationResponse> ExpressSoap.CreditCardIncrementalAuthorizationAsync(CreditCardIncrementalAuthorizationRequest request)
        {
            return base.Channel.CreditCardIncrementalAuthorizationAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardIncrementalAuthorizationResponse> CreditCardIncrementalAuthorizationAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardIncrementalAuthorizationRequest inValue = new CreditCardIncrementalAuthorizationRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardIncrementalAuthorizationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardBalanceInquiryResponse> ExpressSoap.CreditCardBalanceInquiryAsync(CreditCardBalanceInquiryRequest request)
        {
            return base.Channel.CreditCardBalanceInquiryAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardBalanceInquiryResponse> CreditCardBalanceInquiryAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardBalanceInquiryRequest inValue = new CreditCardBalanceInquiryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardBalanceInquiryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardVoidResponse> ExpressSoap.CreditCardVoidAsync(CreditCardVoidRequest request)
        {
            return base.Channel.CreditCardVoidAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardVoidResponse> CreditCardVoidAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardVoidRequest inValue = new CreditCardVoidRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardVoidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardAVSOnlyResponse> ExpressSoap.CreditCardAVSOnlyAsync(CreditCardAVSOnlyRequest request)
        {
            return base.Channel.CreditCardAVSOnlyAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardAVSOnlyResponse> CreditCardAVSOnlyAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, Address address, ExtendedParameters[] extendedParameters)
        {
            CreditCardAVSOnlyRequest inValue = new CreditCardAVSOnlyRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardAVSOnlyAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CreditCardReturnResponse> ExpressSoap.CreditCardReturnAsync(CreditCardReturnRequest request)
        {
            return base.Channel.CreditCardReturnAsync(request);
        }
        
        public System.Threading.Tasks.Task<CreditCardReturnResponse> CreditCardReturnAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CreditCardReturnRequest inValue = new CreditCardReturnRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CreditCardReturnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DebitCardSaleResponse> ExpressSoap.DebitCardSaleAsync(DebitCardSaleRequest request)
        {
            return base.Channel.DebitCardSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<DebitCardSaleResponse> DebitCardSaleAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            DebitCardSaleRequest inValue = new DebitCardSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).DebitCardSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DebitCardReturnResponse> ExpressSoap.DebitCardReturnAsync(DebitCardReturnRequest request)
        {
            return base.Channel.DebitCardReturnAsync(request);
        }
        
        public System.Threading.Tasks.Task<DebitCardReturnResponse> DebitCardReturnAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            DebitCardReturnRequest inValue = new DebitCardReturnRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).DebitCardReturnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DebitCardReversalResponse> ExpressSoap.DebitCardReversalAsync(DebitCardReversalRequest request)
        {
            return base.Channel.DebitCardReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<DebitCardReversalResponse> DebitCardReversalAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            DebitCardReversalRequest inValue = new DebitCardReversalRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).DebitCardReversalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DebitCardPinlessSaleResponse> ExpressSoap.DebitCardPinlessSaleAsync(DebitCardPinlessSaleRequest request)
        {
            return base.Channel.DebitCardPinlessSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<DebitCardPinlessSaleResponse> DebitCardPinlessSaleAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            DebitCardPinlessSaleRequest inValue = new DebitCardPinlessSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).DebitCardPinlessSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<DebitCardPinlessReturnResponse> ExpressSoap.DebitCardPinlessReturnAsync(DebitCardPinlessReturnRequest request)
        {
            return base.Channel.DebitCardPinlessReturnAsync(request);
        }
        
        public System.Threading.Tasks.Task<DebitCardPinlessReturnResponse> DebitCardPinlessReturnAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            DebitCardPinlessReturnRequest inValue = new DebitCardPinlessReturnRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).DebitCardPinlessReturnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BatchCloseResponse> ExpressSoap.BatchCloseAsync(BatchCloseRequest request)
        {
            return base.Channel.BatchCloseAsync(request);
        }
        
        public System.Threading.Tasks.Task<BatchCloseResponse> BatchCloseAsync(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
        {
            BatchCloseRequest inValue = new BatchCloseRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.batch = batch;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).BatchCloseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BatchItemQueryResponse> ExpressSoap.BatchItemQueryAsync(BatchItemQueryRequest request)
        {
            return base.Channel.BatchItemQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<BatchItemQueryResponse> BatchItemQueryAsync(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
        {
            BatchItemQueryRequest inValue = new BatchItemQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.batch = batch;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).BatchItemQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<BatchTotalsQueryResponse> ExpressSoap.BatchTotalsQueryAsync(BatchTotalsQueryRequest request)
        {
            return base.Channel.BatchTotalsQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<BatchTotalsQueryResponse> BatchTotalsQueryAsync(Credentials credentials, Application application, Terminal terminal, Batch batch, ExtendedParameters[] extendedParameters)
        {
            BatchTotalsQueryRequest inValue = new BatchTotalsQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.batch = batch;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).BatchTotalsQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckSaleResponse> ExpressSoap.CheckSaleAsync(CheckSaleRequest request)
        {
            return base.Channel.CheckSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckSaleResponse> CheckSaleAsync(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            CheckSaleRequest inValue = new CheckSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.demandDepositAccount = demandDepositAccount;
            inValue.transaction = transaction;
            inValue.identification = identification;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckCreditResponse> ExpressSoap.CheckCreditAsync(CheckCreditRequest request)
        {
            return base.Channel.CheckCreditAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckCreditResponse> CheckCreditAsync(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            CheckCreditRequest inValue = new CheckCreditRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.demandDepositAccount = demandDepositAccount;
            inValue.transaction = transaction;
            inValue.identification = identification;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckCreditAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckVerificationResponse> ExpressSoap.CheckVerificationAsync(CheckVerificationRequest request)
        {
            return base.Channel.CheckVerificationAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckVerificationResponse> CheckVerificationAsync(Credentials credentials, Application application, Terminal terminal, DemandDepositAccount demandDepositAccount, Transaction transaction, Identification identification, Address address, ExtendedParameters[] extendedParameters)
        {
            CheckVerificationRequest inValue = new CheckVerificationRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.demandDepositAccount = demandDepositAccount;
            inValue.transaction = transaction;
            inValue.identification = identification;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckVerificationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckReturnResponse> ExpressSoap.CheckReturnAsync(CheckReturnRequest request)
        {
            return base.Channel.CheckReturnAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckReturnResponse> CheckReturnAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CheckReturnRequest inValue = new CheckReturnRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckReturnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckVoidResponse> ExpressSoap.CheckVoidAsync(CheckVoidRequest request)
        {
            return base.Channel.CheckVoidAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckVoidResponse> CheckVoidAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CheckVoidRequest inValue = new CheckVoidRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckVoidAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckReversalResponse> ExpressSoap.CheckReversalAsync(CheckReversalRequest request)
        {
            return base.Channel.CheckReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckReversalResponse> CheckReversalAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            CheckReversalRequest inValue = new CheckReversalRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).CheckReversalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EBTSaleResponse> ExpressSoap.EBTSaleAsync(EBTSaleRequest request)
        {
            return base.Channel.EBTSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<EBTSaleResponse> EBTSaleAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            EBTSaleRequest inValue = new EBTSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.ebt = ebt;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EBTSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EBTCreditResponse> ExpressSoap.EBTCreditAsync(EBTCreditRequest request)
        {
            return base.Channel.EBTCreditAsync(request);
        }
        
        public System.Threading.Tasks.Task<EBTCreditResponse> EBTCreditAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            EBTCreditRequest inValue = new EBTCreditRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.ebt = ebt;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EBTCreditAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EBTVoucherResponse> ExpressSoap.EBTVoucherAsync(EBTVoucherRequest request)
        {
            return base.Channel.EBTVoucherAsync(request);
        }
        
        public System.Threading.Tasks.Task<EBTVoucherResponse> EBTVoucherAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            EBTVoucherRequest inValue = new EBTVoucherRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.ebt = ebt;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EBTVoucherAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EBTBalanceInquiryResponse> ExpressSoap.EBTBalanceInquiryAsync(EBTBalanceInquiryRequest request)
        {
            return base.Channel.EBTBalanceInquiryAsync(request);
        }
        
        public System.Threading.Tasks.Task<EBTBalanceInquiryResponse> EBTBalanceInquiryAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            EBTBalanceInquiryRequest inValue = new EBTBalanceInquiryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.ebt = ebt;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EBTBalanceInquiryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<EBTReversalResponse> ExpressSoap.EBTReversalAsync(EBTReversalRequest request)
        {
            return base.Channel.EBTReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<EBTReversalResponse> EBTReversalAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, EBT ebt, ExtendedParameters[] extendedParameters)
        {
            EBTReversalRequest inValue = new EBTReversalRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.ebt = ebt;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).EBTReversalAsync(inValue);
        }
        
        public System.Threading.Tasks.Task<Response> GiftCardSystemCheckAsync(Credentials credentials, Application application)
        {
            return base.Channel.GiftCardSystemCheckAsync(credentials, application);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardActivateResponse> ExpressSoap.GiftCardActivateAsync(GiftCardActivateRequest request)
        {
            return base.Channel.GiftCardActivateAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardActivateResponse> GiftCardActivateAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardActivateRequest inValue = new GiftCardActivateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardActivateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardSaleResponse> ExpressSoap.GiftCardSaleAsync(GiftCardSaleRequest request)
        {
            return base.Channel.GiftCardSaleAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardSaleResponse> GiftCardSaleAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardSaleRequest inValue = new GiftCardSaleRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardSaleAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardReloadResponse> ExpressSoap.GiftCardReloadAsync(GiftCardReloadRequest request)
        {
            return base.Channel.GiftCardReloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardReloadResponse> GiftCardReloadAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardReloadRequest inValue = new GiftCardReloadRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardReloadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardCreditResponse> ExpressSoap.GiftCardCreditAsync(GiftCardCreditRequest request)
        {
            return base.Channel.GiftCardCreditAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardCreditResponse> GiftCardCreditAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardCreditRequest inValue = new GiftCardCreditRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardCreditAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardReturnResponse> ExpressSoap.GiftCardReturnAsync(GiftCardReturnRequest request)
        {
            return base.Channel.GiftCardReturnAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardReturnResponse> GiftCardReturnAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardReturnRequest inValue = new GiftCardReturnRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardReturnAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardBalanceInquiryResponse> ExpressSoap.GiftCardBalanceInquiryAsync(GiftCardBalanceInquiryRequest request)
        {
            return base.Channel.GiftCardBalanceInquiryAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardBalanceInquiryResponse> GiftCardBalanceInquiryAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardBalanceInquiryRequest inValue = new GiftCardBalanceInquiryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardBalanceInquiryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardUnloadResponse> ExpressSoap.GiftCardUnloadAsync(GiftCardUnloadRequest request)
        {
            return base.Channel.GiftCardUnloadAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardUnloadResponse> GiftCardUnloadAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardUnloadRequest inValue = new GiftCardUnloadRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardUnloadAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardCloseResponse> ExpressSoap.GiftCardCloseAsync(GiftCardCloseRequest request)
        {
            return base.Channel.GiftCardCloseAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardCloseResponse> GiftCardCloseAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardCloseRequest inValue = new GiftCardCloseRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardCloseAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardAuthorizationResponse> ExpressSoap.GiftCardAuthorizationAsync(GiftCardAuthorizationRequest request)
        {
            return base.Channel.GiftCardAuthorizationAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardAuthorizationResponse> GiftCardAuthorizationAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardAuthorizationRequest inValue = new GiftCardAuthorizationRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardAuthorizationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardAuthorizationCompletionResponse> ExpressSoap.GiftCardAuthorizationCompletionAsync(GiftCardAuthorizationCompletionRequest request)
        {
            return base.Channel.GiftCardAuthorizationCompletionAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardAuthorizationCompletionResponse> GiftCardAuthorizationCompletionAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardAuthorizationCompletionRequest inValue = new GiftCardAuthorizationCompletionRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardAuthorizationCompletionAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardReversalResponse> ExpressSoap.GiftCardReversalAsync(GiftCardReversalRequest request)
        {
            return base.Channel.GiftCardReversalAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardReversalResponse> GiftCardReversalAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardReversalRequest inValue = new GiftCardReversalRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardReversalAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardReportResponse> ExpressSoap.GiftCardReportAsync(GiftCardReportRequest request)
        {
            return base.Channel.GiftCardReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardReportResponse> GiftCardReportAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardReportRequest inValue = new GiftCardReportRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardReportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GiftCardBalanceTransferResponse> ExpressSoap.GiftCardBalanceTransferAsync(GiftCardBalanceTransferRequest request)
        {
            return base.Channel.GiftCardBalanceTransferAsync(request);
        }
        
        public System.Threading.Tasks.Task<GiftCardBalanceTransferResponse> GiftCardBalanceTransferAsync(Credentials credentials, Application application, Terminal terminal, Card card, Transaction transaction, ExtendedParameters[] extendedParameters)
        {
            GiftCardBalanceTransferRequest inValue = new GiftCardBalanceTransferRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.transaction = transaction;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).GiftCardBalanceTransferAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync()
        {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap))
            {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap12))
            {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpsBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpsBindingElement.AllowCookies = true;
                httpsBindingElement.MaxBufferSize = int.MaxValue;
                httpsBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpsBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap))
            {
                return new System.ServiceModel.EndpointAddress("https://certtransaction.elementexpress.com/express.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap12))
            {
                return new System.ServiceModel.EndpointAddress("https://certtransaction.elementexpress.com/express.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration
        {
            
            ExpressSoap,
            
            ExpressSoap12,
        }
    }
}
