namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressAccountService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum DDAAccountType
    {
        
        /// <remarks/>
        Checking,
        
        /// <remarks/>
        Savings,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CheckType
    {
        
        /// <remarks/>
        Personal,
        
        /// <remarks/>
        Business,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CardholderPresentCode
    {
        
        /// <remarks/>
        UseDefault,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Present,
        
        /// <remarks/>
        NotPresent,
        
        /// <remarks/>
        MailOrder,
        
        /// <remarks/>
        PhoneOrder,
        
        /// <remarks/>
        StandingAuth,
        
        /// <remarks/>
        ECommerce,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CardInputCode
    {
        
        /// <remarks/>
        UseDefault,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        MagstripeRead,
        
        /// <remarks/>
        ContactlessMagstripeRead,
        
        /// <remarks/>
        ManualKeyed,
        
        /// <remarks/>
        ManualKeyedMagstripeFailure,
        
        /// <remarks/>
        ChipRead,
        
        /// <remarks/>
        ContactlessChipRead,
        
        /// <remarks/>
        ManualKeyedChipReadFailure,
        
        /// <remarks/>
        MagstripeReadChipReadFailure,
        
        /// <remarks/>
        MagstripeReadNonTechnicalFallback,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CardPresentCode
    {
        
        /// <remarks/>
        UseDefault,
        
        /// <remarks/>
        Unknown,
        
        /// <remarks/>
        Present,
        
        /// <remarks/>
        NotPresent,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CVVResponseType
    {
        
        /// <remarks/>
        Regular,
        
        /// <remarks/>
        Extended,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum CVVPresenceCode
    {
        
        /// <remarks/>
        UseDefault,
        
        /// <remarks/>
        NotProvided,
        
        /// <remarks/>
        Provided,
        
        /// <remarks/>
        Illegible,
        
        /// <remarks/>
        CustomerIllegible,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum EncryptionFormat
    {
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        Format1,
        
        /// <remarks/>
        Format2,
        
        /// <remarks/>
        Format3,
        
        /// <remarks/>
        Format4,
        
        /// <remarks/>
        Format5,
        
        /// <remarks/>
        Format6,
        
        /// <remarks/>
        Format7,
        
        /// <remarks/>
        Format8,
        
        /// <remarks/>
        Format9,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum EMVEncryptionFormat
    {
        
        /// <remarks/>
        Default,
        
        /// <remarks/>
        Format1,
        
        /// <remarks/>
        Format2,
        
        /// <remarks/>
        Format3,
        
        /// <remarks/>
        Format4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum PASSUpdaterOption
    {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        AutoUpdateEnabled,
        
        /// <remarks/>
        AutoUpdateDisabled,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum PASSUpdaterBatchStatus
    {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        IncludedInNextBatch,
        
        /// <remarks/>
        NotIncludedInNextBatch,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum ConsentCode
    {
        
        /// <remarks/>
        NotUsed,
        
        /// <remarks/>
        FaceToFace,
        
        /// <remarks/>
        Phone,
        
        /// <remarks/>
        Internet,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum ExtendedStatusType
    {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        Active,
        
        /// <remarks/>
        Disabled,
        
        /// <remarks/>
        Removed,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum ExtendedRunFrequency
    {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        OneTimeFuture,
        
        /// <remarks/>
        Daily,
        
        /// <remarks/>
        Weekly,
        
        /// <remarks/>
        BiWeekly,
        
        /// <remarks/>
        Monthly,
        
        /// <remarks/>
        BiMonthly,
        
        /// <remarks/>
        Quarterly,
        
        /// <remarks/>
        SemiAnnually,
        
        /// <remarks/>
        Yearly,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum ExtendedBooleanType
    {
        
        /// <remarks/>
        Null,
        
        /// <remarks/>
        False,
        
        /// <remarks/>
        True,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://services.elementexpress.com")]
    public enum BooleanType
    {
        
        /// <remarks/>
        False,
        
        /// <remarks/>
        True,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VantivExpressAccountService.ExpressSoap")]
    public interface ExpressSoap
    {
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountCreateWithTransID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountCreateWithTransIDResponse> PaymentAccountCreateWithTransIDAsync(PaymentAccountCreateWithTransIDRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountCreateResponse> PaymentAccountCreateAsync(PaymentAccountCreateRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/TokenCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<TokenCreateResponse1> TokenCreateAsync(TokenCreateRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/TokenCreateWithTransID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<TokenCreateWithTransIDResponse> TokenCreateWithTransIDAsync(TokenCreateWithTransIDRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountUpdateResponse> PaymentAccountUpdateAsync(PaymentAccountUpdateRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountDeleteResponse> PaymentAccountDeleteAsync(PaymentAccountDeleteRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountQueryResponse> PaymentAccountQueryAsync(PaymentAccountQueryRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountQueryRecordCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountQueryRecordCountResponse> PaymentAccountQueryRecordCountAsync(PaymentAccountQueryRecordCountRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountQueryTokenReport", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountQueryTokenReportResponse> PaymentAccountQueryTokenReportAsync(PaymentAccountQueryTokenReportRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/PaymentAccountAutoUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<PaymentAccountAutoUpdateResponse> PaymentAccountAutoUpdateAsync(PaymentAccountAutoUpdateRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/ScheduledTaskDelete", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<ScheduledTaskDeleteResponse> ScheduledTaskDeleteAsync(ScheduledTaskDeleteRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/ScheduledTaskQuery", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<ScheduledTaskQueryResponse> ScheduledTaskQueryAsync(ScheduledTaskQueryRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/ScheduledTaskUpdate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<ScheduledTaskUpdateResponse> ScheduledTaskUpdateAsync(ScheduledTaskUpdateRequest request);
        
        // CODEGEN: Parameter 'credentials' requires additional schema information that cannot be captured using the parameter mode. The specific attribute is 'System.Xml.Serialization.XmlElementAttribute'.
        [System.ServiceModel.OperationContractAttribute(Action="https://services.elementexpress.com/ScheduledTaskRetry", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="transaction")]
        System.Threading.Tasks.Task<ScheduledTaskRetryResponse> ScheduledTaskRetryAsync(ScheduledTaskRetryRequest request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    public interface ExpressSoapChannel : ExpressSoap, System.ServiceModel.IClientChannel {
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public partial class ExpressSoapClient : System.ServiceModel.ClientBase<ExpressSoapSync>, ExpressSoap {
        
        /// <summary>
        /// Implement this partial method to configure the service endpoint.
        /// </summary>
        /// <param name="serviceEndpoint">The endpoint to configure</param>
        /// <param name="clientCredentials">The client credentials</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressSoapClient"/> class.
        /// </summary>
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), ExpressSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressSoapClient"/> class.
        /// </summary>
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressSoapClient"/> class.
        /// </summary>
        public ExpressSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ExpressSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpressSoapClient"/> class.
        /// </summary>
        public ExpressSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountCreateWithTransIDResponse> ExpressSoap.PaymentAccountCreateWithTransIDAsync(PaymentAccountCreateWithTransIDRequest request) {
            return base.Channel.PaymentAccountCreateWithTransIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountCreateWithTransIDResponse> PaymentAccountCreateWithTransIDAsync(Credentials credentials, Application application, Transaction transaction, PaymentAccount paymentAccount, Address address, ExtendedParameters[] extendedParameters) {
            PaymentAccountCreateWithTransIDRequest inValue = new PaymentAccountCreateWithTransIDRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.transaction = transaction;
            inValue.paymentAccount = paymentAccount;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountCreateWithTransIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountCreateResponse> ExpressSoap.PaymentAccountCreateAsync(PaymentAccountCreateRequest request) {
            return base.Channel.PaymentAccountCreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountCreateResponse> PaymentAccountCreateAsync(Credentials credentials, Application application, PaymentAccount paymentAccount, Card card, DemandDepositAccount demandDepositAccount, Address address, ExtendedParameters[] extendedParameters) {
            PaymentAccountCreateRequest inValue = new PaymentAccountCreateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paymentAccount = paymentAccount;
            inValue.card = card;
            inValue.demandDepositAccount = demandDepositAccount;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountCreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TokenCreateResponse1> ExpressSoap.TokenCreateAsync(TokenCreateRequest request) {
            return base.Channel.TokenCreateAsync(request);
        }
        
        public System.Threading.Tasks.Task<TokenCreateResponse1> TokenCreateAsync(Credentials credentials, Application application, Terminal terminal, Card card, Token token, ExtendedParameters[] extendedParameters) {
            TokenCreateRequest inValue = new TokenCreateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.card = card;
            inValue.token = token;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).TokenCreateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TokenCreateWithTransIDResponse> ExpressSoap.TokenCreateWithTransIDAsync(TokenCreateWithTransIDRequest request) {
            return base.Channel.TokenCreateWithTransIDAsync(request);
        }
        
        public System.Threading.Tasks.Task<TokenCreateWithTransIDResponse> TokenCreateWithTransIDAsync(Credentials credentials, Application application, Terminal terminal, Transaction transaction, Token token, ExtendedParameters[] extendedParameters) {
            TokenCreateWithTransIDRequest inValue = new TokenCreateWithTransIDRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.terminal = terminal;
            inValue.transaction = transaction;
            inValue.token = token;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).TokenCreateWithTransIDAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountUpdateResponse> ExpressSoap.PaymentAccountUpdateAsync(PaymentAccountUpdateRequest request) {
            return base.Channel.PaymentAccountUpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountUpdateResponse> PaymentAccountUpdateAsync(Credentials credentials, Application application, PaymentAccount paymentAccount, Card card, DemandDepositAccount demandDepositAccount, Address address, ExtendedParameters[] extendedParameters) {
            PaymentAccountUpdateRequest inValue = new PaymentAccountUpdateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paymentAccount = paymentAccount;
            inValue.card = card;
            inValue.demandDepositAccount = demandDepositAccount;
            inValue.address = address;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountUpdateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountDeleteResponse> ExpressSoap.PaymentAccountDeleteAsync(PaymentAccountDeleteRequest request) {
            return base.Channel.PaymentAccountDeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountDeleteResponse> PaymentAccountDeleteAsync(Credentials credentials, Application application, PaymentAccount paymentAccount, ExtendedParameters[] extendedParameters) {
            PaymentAccountDeleteRequest inValue = new PaymentAccountDeleteRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paymentAccount = paymentAccount;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountDeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountQueryResponse> ExpressSoap.PaymentAccountQueryAsync(PaymentAccountQueryRequest request) {
            return base.Channel.PaymentAccountQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountQueryResponse> PaymentAccountQueryAsync(Credentials credentials, Application application, PaymentAccountParameters paymentAccountParameters, ExtendedParameters[] extendedParameters) {
            PaymentAccountQueryRequest inValue = new PaymentAccountQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paymentAccountParameters = paymentAccountParameters;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountQueryRecordCountResponse> ExpressSoap.PaymentAccountQueryRecordCountAsync(PaymentAccountQueryRecordCountRequest request) {
            return base.Channel.PaymentAccountQueryRecordCountAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountQueryRecordCountResponse> PaymentAccountQueryRecordCountAsync(Credentials credentials, Application application, ExtendedParameters[] extendedParameters) {
            PaymentAccountQueryRecordCountRequest inValue = new PaymentAccountQueryRecordCountRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountQueryRecordCountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountQueryTokenReportResponse> ExpressSoap.PaymentAccountQueryTokenReportAsync(PaymentAccountQueryTokenReportRequest request) {
            return base.Channel.PaymentAccountQueryTokenReportAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountQueryTokenReportResponse> PaymentAccountQueryTokenReportAsync(Credentials credentials, Application application, Paging paging, ExtendedParameters[] extendedParameters) {
            PaymentAccountQueryTokenReportRequest inValue = new PaymentAccountQueryTokenReportRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paging = paging;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountQueryTokenReportAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PaymentAccountAutoUpdateResponse> ExpressSoap.PaymentAccountAutoUpdateAsync(PaymentAccountAutoUpdateRequest request) {
            return base.Channel.PaymentAccountAutoUpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<PaymentAccountAutoUpdateResponse> PaymentAccountAutoUpdateAsync(Credentials credentials, Application application, PaymentAccount paymentAccount, ExtendedParameters[] extendedParameters) {
            PaymentAccountAutoUpdateRequest inValue = new PaymentAccountAutoUpdateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.paymentAccount = paymentAccount;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).PaymentAccountAutoUpdateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ScheduledTaskDeleteResponse> ExpressSoap.ScheduledTaskDeleteAsync(ScheduledTaskDeleteRequest request) {
            return base.Channel.ScheduledTaskDeleteAsync(request);
        }
        
        public System.Threading.Tasks.Task<ScheduledTaskDeleteResponse> ScheduledTaskDeleteAsync(Credentials credentials, Application application, ScheduledTask scheduledTask, ExtendedParameters[] extendedParameters) {
            ScheduledTaskDeleteRequest inValue = new ScheduledTaskDeleteRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.scheduledTask = scheduledTask;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).ScheduledTaskDeleteAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ScheduledTaskQueryResponse> ExpressSoap.ScheduledTaskQueryAsync(ScheduledTaskQueryRequest request) {
            return base.Channel.ScheduledTaskQueryAsync(request);
        }
        
        public System.Threading.Tasks.Task<ScheduledTaskQueryResponse> ScheduledTaskQueryAsync(Credentials credentials, Application application, ScheduledTaskParameters scheduledTaskParameters, ExtendedParameters[] extendedParameters) {
            ScheduledTaskQueryRequest inValue = new ScheduledTaskQueryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.scheduledTaskParameters = scheduledTaskParameters;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).ScheduledTaskQueryAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ScheduledTaskUpdateResponse> ExpressSoap.ScheduledTaskUpdateAsync(ScheduledTaskUpdateRequest request) {
            return base.Channel.ScheduledTaskUpdateAsync(request);
        }
        
        public System.Threading.Tasks.Task<ScheduledTaskUpdateResponse> ScheduledTaskUpdateAsync(Credentials credentials, Application application, ScheduledTask scheduledTask, ExtendedParameters[] extendedParameters) {
            ScheduledTaskUpdateRequest inValue = new ScheduledTaskUpdateRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.scheduledTask = scheduledTask;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).ScheduledTaskUpdateAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<ScheduledTaskRetryResponse> ExpressSoap.ScheduledTaskRetryAsync(ScheduledTaskRetryRequest request) {
            return base.Channel.ScheduledTaskRetryAsync(request);
        }
        
        public System.Threading.Tasks.Task<ScheduledTaskRetryResponse> ScheduledTaskRetryAsync(Credentials credentials, Application application, ScheduledTask scheduledTask, ExtendedParameters[] extendedParameters) {
            ScheduledTaskRetryRequest inValue = new ScheduledTaskRetryRequest();
            inValue.credentials = credentials;
            inValue.application = application;
            inValue.scheduledTask = scheduledTask;
            inValue.extendedParameters = extendedParameters;
            return ((ExpressSoap)(this)).ScheduledTaskRetryAsync(inValue);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = global::System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpsTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpsTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap)) {
                return new System.ServiceModel.EndpointAddress("https://certservices.elementexpress.com/express.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.ExpressSoap12)) {
                return new System.ServiceModel.EndpointAddress("https://certservices.elementexpress.com/express.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            ExpressSoap,
            
            ExpressSoap12,
        }
    }
}
