namespace Jalnotec.PaymentGateway.AuthorizeDotNet {
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransAuthCaptureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransAuthOnlyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransCaptureOnlyType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransOrderType : profileTransAmountType {
        
        private string customerProfileIdField;
        
        private string customerPaymentProfileIdField;
        
        private string customerShippingAddressIdField;
        
        private orderExType orderField;
        
        private bool taxExemptField;

        private bool taxExemptFieldSpecified;

        private bool recurringBillingField;

        private bool recurringBillingFieldSpecified;

        private string cardCodeField;
        
        private string splitTenderIdField;
        
        private processingOptions processingOptionsField;
        
        private subsequentAuthInformation subsequentAuthInformationField;

        public string customerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }

        public string customerPaymentProfileId {
            get {
                return this.customerPaymentProfileIdField;
            }
            set {
                this.customerPaymentProfileIdField = value;
            }
        }

        public string customerShippingAddressId {
            get {
                return this.customerShippingAddressIdField;
            }
            set {
                this.customerShippingAddressIdField = value;
            }
        }

        public orderExType order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }

        public bool taxExempt {
            get {
                return this.taxExemptField;
            }
            set {
                this.taxExemptField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxExemptSpecified {
            get {
                return this.taxExemptFieldSpecified;
            }
            set {
                this.taxExemptFieldSpecified = value;
            }
        }

        public bool recurringBilling {
            get {
                return this.recurringBillingField;
            }
            set {
                this.recurringBillingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool recurringBillingSpecified {
            get {
                return this.recurringBillingFieldSpecified;
            }
            set {
                this.recurringBillingFieldSpecified = value;
            }
        }

        public string cardCode {
            get {
                return this.cardCodeField;
            }
            set {
                this.cardCodeField = value;
            }
        }
        
        public string splitTenderId {
            get {
                return this.splitTenderIdField;
            }
            set {
                this.splitTenderIdField = value;
            }
        }
        
        public processingOptions processingOptions {
            get {
                return this.processingOptionsField;
            }
            set {
                this.processingOptionsField = value;
            }
        }
        
        public subsequentAuthInformation subsequentAuthInformation {
            get {
                return this.subsequentAuthInformationField;
            }
            set {
                this.subsequentAuthInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class processingOptions {
        
        private bool isFirstRecurringPaymentField;
        
        private bool isFirstRecurringPaymentFieldSpecified;
        
        private bool isFirstSubsequentAuthField;
        
        private bool isFirstSubsequentAuthFieldSpecified;
        
        private bool isSubsequentAuthField;
        
        private bool isSubsequentAuthFieldSpecified;

        private bool isStoredCredentialsField;

        private bool isStoredCredentialsFieldSpecified;

        public bool isFirstRecurringPayment {
            get {
                return this.isFirstRecurringPaymentField;
            }
            set {
                this.isFirstRecurringPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isFirstRecurringPaymentSpecified {
            get {
                return this.isFirstRecurringPaymentFieldSpecified;
            }
            set {
                this.isFirstRecurringPaymentFieldSpecified = value;
            }
        }
        
        public bool isFirstSubsequentAuth {
            get {
                return this.isFirstSubsequentAuthField;
            }
            set {
                this.isFirstSubsequentAuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isFirstSubsequentAuthSpecified {
            get {
                return this.isFirstSubsequentAuthFieldSpecified;
            }
            set {
                this.isFirstSubsequentAuthFieldSpecified = value;
            }
        }
        
        public bool isSubsequentAuth {
            get {
                return this.isSubsequentAuthField;
            }
            set {
                this.isSubsequentAuthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isSubsequentAuthSpecified {
            get {
                return this.isSubsequentAuthFieldSpecified;
            }
            set {
                this.isSubsequentAuthFieldSpecified = value;
            }
        }

        public bool isStoredCredentials {
            get {
                return this.isStoredCredentialsField;
            }
            set {
                this.isStoredCredentialsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isStoredCredentialsSpecified {
            get {
                return this.isStoredCredentialsFieldSpecified;
            }
            set {
                this.isStoredCredentialsFieldSpecified = value;
            }
        }
    }

    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransRefundType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransPriorAuthCaptureType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransOrderType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransCaptureOnlyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransAuthOnlyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(profileTransAuthCaptureType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransAmountType {
        
        private decimal amountField;
        
        private extendedAmountType taxField;
        
        private extendedAmountType shippingField;
        
        private extendedAmountType dutyField;
        
        private lineItemType[] lineItemsField;
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public extendedAmountType tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }

        public extendedAmountType shipping {
            get {
                return this.shippingField;
            }
            set {
                this.shippingField = value;
            }
        }
        
        public extendedAmountType duty {
            get {
                return this.dutyField;
            }
            set {
                this.dutyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("lineItems")]
        public lineItemType[] lineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransRefundType : profileTransAmountType {
        
        private string customerProfileIdField;
        
        private string customerPaymentProfileIdField;
        
        private string customerShippingAddressIdField;

        private string creditCardNumberMaskedField;

        private string bankRoutingNumberMaskedField;

        private string bankAccountNumberMaskedField;

        private orderExType orderField;
        
        private string transIdField;
        
        public string customerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }
        
        public string customerPaymentProfileId {
            get {
                return this.customerPaymentProfileIdField;
            }
            set {
                this.customerPaymentProfileIdField = value;
            }
        }
        
        public string customerShippingAddressId {
            get {
                return this.customerShippingAddressIdField;
            }
            set {
                this.customerShippingAddressIdField = value;
            }
        }

        public string creditCardNumberMasked {
            get {
                return this.creditCardNumberMaskedField;
            }
            set {
                this.creditCardNumberMaskedField = value;
            }
        }

        public string bankRoutingNumberMasked {
            get {
                return this.bankRoutingNumberMaskedField;
            }
            set {
                this.bankRoutingNumberMaskedField = value;
            }
        }

        public string bankAccountNumberMasked {
            get {
                return this.bankAccountNumberMaskedField;
            }
            set {
                this.bankAccountNumberMaskedField = value;
            }
        }
        
        public orderExType order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        public string transId {
            get {
                return this.transIdField;
            }
            set {
                this.transIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransPriorAuthCaptureType : profileTransAmountType {
        
        private string customerProfileIdField;
        
        private string customerPaymentProfileIdField;
        
        private string customerShippingAddressIdField;
        
        private string transIdField;
        
        public string customerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }
        
        public string customerPaymentProfileId {
            get {
                return this.customerPaymentProfileIdField;
            }
            set {
                this.customerPaymentProfileIdField = value;
            }
        }
        
        public string customerShippingAddressId {
            get {
                return this.customerShippingAddressIdField;
            }
            set {
                this.customerShippingAddressIdField = value;
            }
        }
        
        public string transId {
            get {
                return this.transIdField;
            }
            set {
                this.transIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransVoidType {
        
        private string customerProfileIdField;
        
        private string customerPaymentProfileIdField;
        
        private string customerShippingAddressIdField;
        
        private string transIdField;
        
        public string customerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }
        
        public string customerPaymentProfileId {
            get {
                return this.customerPaymentProfileIdField;
            }
            set {
                this.customerPaymentProfileIdField = value;
            }
        }
        
        public string customerShippingAddressId {
            get {
                return this.customerShippingAddressIdField;
            }
            set {
                this.customerShippingAddressIdField = value;
            }
        }
        
        public string transId {
            get {
                return this.transIdField;
            }
            set {
                this.transIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerProfilePaymentType {
        
        private bool createProfileField;
        
        private bool createProfileFieldSpecified;
        
        private string customerProfileIdField;
        
        private paymentProfile paymentProfileField;
        
        private string shippingProfileIdField;
        
        public bool createProfile {
            get {
                return this.createProfileField;
            }
            set {
                this.createProfileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool createProfileSpecified {
            get {
                return this.createProfileFieldSpecified;
            }
            set {
                this.createProfileFieldSpecified = value;
            }
        }
        
        public string customerProfileId {
            get {
                return this.customerProfileIdField;
            }
            set {
                this.customerProfileIdField = value;
            }
        }
        
        public paymentProfile paymentProfile {
            get {
                return this.paymentProfileField;
            }
            set {
                this.paymentProfileField = value;
            }
        }
        
        public string shippingProfileId {
            get {
                return this.shippingProfileIdField;
            }
            set {
                this.shippingProfileIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transactionRequestType {
        
        private string transactionTypeField;
        
        private decimal amountField;
        
        private string currencyCodeField;
        
        private paymentType paymentField;
        
        private customerProfilePaymentType profileField;
        
        private solutionType solutionField;
        
        private string callIdField;
        
        private string terminalNumberField;
        
        private string authCodeField;
        
        private string refTransIdField;
        
        private string splitTenderIdField;
        
        private orderType orderField;
        
        private lineItemType[] lineItemsField;
        
        private extendedAmountType taxField;
        
        private extendedAmountType dutyField;
        
        private extendedAmountType shippingField;
        
        private bool taxExemptField;

        private bool taxExemptFieldSpecified;
        
        private string poNumberField;
        
        private customerDataType customerField;
        
        private customerAddressType billToField;
        
        private nameAndAddressType shipToField;
        
        private string customerIPField;
        
        private ccAuthenticationType cardholderAuthenticationField;
        
        private transRetailInfoType retailField;
        
        private string employeeIdField;
        
        private settingType[] transactionSettingsField;
        
        private userField[] userFieldsField;
        
        private extendedAmountType surchargeField;
        
        private string merchantDescriptorField;
        
        private subMerchantType subMerchantField;
        
        private extendedAmountType tipField;
        
        private processingOptions processingOptionsField;
        
        private subsequentAuthInformation subsequentAuthInformationField;

        public string transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        public decimal amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }

        public paymentType payment {
            get {
                return this.paymentField;
            }
            set {
                this.paymentField = value;
            }
        }
        
        public customerProfilePaymentType profile {
            get {
                return this.profileField;
            }
            set {
                this.profileField = value;
            }
        }
        
        public solutionType solution {
            get {
                return this.solutionField;
            }
            set {
                this.solutionField = value;
            }
        }
        
        public string callId {
            get {
                return this.callIdField;
            }
            set {
                this.callIdField = value;
            }
        }
        
        public string terminalNumber {
            get {
                return this.terminalNumberField;
            }
            set {
                this.terminalNumberField = value;
            }
        }
        
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        public string refTransId {
            get {
                return this.refTransIdField;
            }
            set {
                this.refTransIdField = value;
            }
        }
        
        public string splitTenderId {
            get {
                return this.splitTenderIdField;
            }
            set {
                this.splitTenderIdField = value;
            }
        }
        
        public orderType order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("lineItem", IsNullable=false)]
        public lineItemType[] lineItems {
            get {
                return this.lineItemsField;
            }
            set {
                this.lineItemsField = value;
            }
        }

        public extendedAmountType tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }

        public extendedAmountType duty {
            get {
                return this.dutyField;
            }
            set {
                this.dutyField = value;
            }
        }
        
        public extendedAmountType shipping {
            get {
                return this.shippingField;
            }
            set {
                this.shippingField = value;
            }
        }

        public bool taxExempt {
            get {
                return this.taxExemptField;
            }
            set {
                this.taxExemptField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool taxExemptSpecified {
            get {
                return this.taxExemptFieldSpecified;
            }
            set {
                this.taxExemptFieldSpecified = value;
            }
        }
        
        public string poNumber {
            get {
                return this.poNumberField;
            }
            set {
                this.poNumberField = value;
            }
        }
        
        public customerDataType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        public customerAddressType billTo {
            get {
                return this.billToField;
            }
            set {
                this.billToField = value;
            }
        }
        
        public nameAndAddressType shipTo {
            get {
                return this.shipToField;
            }
            set {
                this.shipToField = value;
            }
        }
        
        public string customerIP {
            get {
                return this.customerIPField;
            }
            set {
                this.customerIPField = value;
            }
        }
        
        public ccAuthenticationType cardholderAuthentication {
            get {
                return this.cardholderAuthenticationField;
            }
            set {
                this.cardholderAuthenticationField = value;
            }
        }
        
        public transRetailInfoType retail {
            get {
                return this.retailField;
            }
            set {
                this.retailField = value;
            }
        }
        
        public string employeeId {
            get {
                return this.employeeIdField;
            }
            set {
                this.employeeIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("setting", IsNullable=false)]
        public settingType[] transactionSettings {
            get {
                return this.transactionSettingsField;
            }
            set {
                this.transactionSettingsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public userField[] userFields {
            get {
                return this.userFieldsField;
            }
            set {
                this.userFieldsField = value;
            }
        }
        
        public extendedAmountType surcharge {
            get {
                return this.surchargeField;
            }
            set {
                this.surchargeField = value;
            }
        }
        
        public string merchantDescriptor {
            get {
                return this.merchantDescriptorField;
            }
            set {
                this.merchantDescriptorField = value;
            }
        }
        
        public subMerchantType subMerchant {
            get {
                return this.subMerchantField;
            }
            set {
                this.subMerchantField = value;
            }
        }
        
        public extendedAmountType tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        public processingOptions processingOptions {
            get {
                return this.processingOptionsField;
            }
            set {
                this.processingOptionsField = value;
            }
        }
        
        public subsequentAuthInformation subsequentAuthInformation {
            get {
                return this.subsequentAuthInformationField;
            }
            set {
                this.subsequentAuthInformationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class paymentType {
        
        private object itemField;
        
        private string dataSourceField;
        
        [System.Xml.Serialization.XmlElementAttribute("bankAccount", typeof(bankAccountType))]
        [System.Xml.Serialization.XmlElementAttribute("creditCard", typeof(creditCardType))]
        [System.Xml.Serialization.XmlElementAttribute("emv", typeof(paymentEmvType))]
        [System.Xml.Serialization.XmlElementAttribute("encryptedTrackData", typeof(encryptedTrackDataType))]
        [System.Xml.Serialization.XmlElementAttribute("opaqueData", typeof(opaqueDataType))]
        [System.Xml.Serialization.XmlElementAttribute("payPal", typeof(payPalType))]
        [System.Xml.Serialization.XmlElementAttribute("trackData", typeof(creditCardTrackType))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public string dataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class bankAccountType {
        
        private bankAccountTypeEnum accountTypeField;

        private bool accountTypeFieldSpecified;

        private string routingNumberField;

        private string accountNumberField;

        private string nameOnAccountField;

        private echeckTypeEnum echeckTypeField;

        private bool echeckTypeFieldSpecified;

        private string bankNameField;

        private string checkNumberField;

        public bankAccountTypeEnum accountType {
            get {
                return this.accountTypeField;
            }
            set {
                this.accountTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool accountTypeSpecified {
            get {
                return this.accountTypeFieldSpecified;
            }
            set {
                this.accountTypeFieldSpecified = value;
            }
        }
        
        public string routingNumber {
            get {
                return this.routingNumberField;
            }
            set {
                this.routingNumberField = value;
            }
        }
        
        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        public string nameOnAccount {
            get {
                return this.nameOnAccountField;
            }
            set {
                this.nameOnAccountField = value;
            }
        }

        public echeckTypeEnum echeckType {
            get {
                return this.echeckTypeField;
            }
            set {
                this.echeckTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool echeckTypeSpecified {
            get {
                return this.echeckTypeFieldSpecified;
            }
            set {
                this.echeckTypeFieldSpecified = value;
            }
        }
        
        public string bankName {
            get {
                return this.bankNameField;
            }
            set {
                this.bankNameField = value;
            }
        }
        
        public string checkNumber {
            get {
                return this.checkNumberField;
            }
            set {
                this.checkNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class creditCardType : creditCardSimpleType {
        
        private string cardCodeField;
        
        private bool isPaymentTokenField;

        private bool isPaymentTokenFieldSpecified;

        private string cryptogramField;

        public string cardCode {
            get {
                return this.cardCodeField;
            }
            set {
                this.cardCodeField = value;
            }
        }
        
        public bool isPaymentToken {
            get {
                return this.isPaymentTokenField;
            }
            set {
                this.isPaymentTokenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isPaymentTokenSpecified {
            get {
                return this.isPaymentTokenFieldSpecified;
            }
            set {
                this.isPaymentTokenFieldSpecified = value;
            }
        }
        
        public string cryptogram {
            get {
                return this.cryptogramField;
            }
            set {
                this.cryptogramField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class KeyManagementSchemeDUKPT {
        
        private OperationType operationField;
        
        private KeyManagementSchemeDUKPTMode modeField;
        
        private KeyManagementSchemeDUKPTDeviceInfo deviceInfoField;
        
        private KeyManagementSchemeDUKPTEncryptedData encryptedDataField;
        
        public OperationType Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        public KeyManagementSchemeDUKPTMode Mode {
            get {
                return this.modeField;
            }
            set {
                this.modeField = value;
            }
        }
        
        public KeyManagementSchemeDUKPTDeviceInfo DeviceInfo {
            get {
                return this.deviceInfoField;
            }
            set {
                this.deviceInfoField = value;
            }
        }
        
        public KeyManagementSchemeDUKPTEncryptedData EncryptedData {
            get {
                return this.encryptedDataField;
            }
            set {
                this.encryptedDataField = value;
            }
        }
    }
}
