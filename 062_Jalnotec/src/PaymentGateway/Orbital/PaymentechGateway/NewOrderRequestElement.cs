namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway {
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "NewOrderRequestElement", Namespace = "urn:ws.paymentech.net/PaymentechGateway")]
    public class NewOrderRequestElement {
        private string orbitalConnectionUsernameField;
        private string orbitalConnectionPasswordField;
        private string versionField;
        private string industryTypeField;
        private string transTypeField;
        private string binField;
        private string merchantIDField;
        private string terminalIDField;
        private string cardBrandField;
        private string ccAccountNumField;
        private string encryptedPanField;
        private string encryptedPanMethodField;
        private string encryptedPanKeyField;
        private string encryptedPanPublicKeyFingerPrintField;
        private string encryptedPanHashField;
        private string ccExpField;
        private string ccCardVerifyPresenceIndField;
        private string ccCardVerifyNumField;
        private string switchSoloIssueNumField;
        private string switchSoloCardStartDateField;
        private string ecpCheckRTField;
        private string ecpCheckDDAField;
        private string ecpBankAcctTypeField;
        private string ecpAuthMethodField;
        private string ecpDelvMethodField;
        private string avsZipField;
        private string avsAddress1Field;
        private string avsAddress2Field;
        private string avsCityField;
        private string avsStateField;
        private string avsNameField;
        private string avsCountryCodeField;
        private string avsPhoneField;
        private string useCustomerRefNumField;
        private string addProfileFromOrderField;
        private string customerRefNumField;
        private string profileOrderOverideIndField;
        private string authenticationECIIndField;
        private string verifyByVisaCAVVField;
        private string verifyByVisaXIDField;
        private string priorAuthCdField;
        private string orderIDField;
        private string amountField;
        private string commentsField;
        private string shippingRefField;
        private string taxIndField;
        private string taxAmountField;
        private string amexTranAdvAddn1Field;
        private string amexTranAdvAddn2Field;
        private string amexTranAdvAddn3Field;
        private string amexTranAdvAddn4Field;
        private string mcSecureCodeAAVField;
        private string softDescMercNameField;
        private string softDescProdDescField;
        private string softDescMercCityField;
        private string softDescMercPhoneField;
        private string softDescMercURLField;
        private string softDescMercEmailField;
        private string recurringIndField;
        private string txRefNumField;
        private string retryTraceField;
        private string pCardOrderIDField;
        private string pCardDestZipField;
        private string pCardDestNameField;
        private string pCardDestAddressField;
        private string pCardDestAddress2Field;
        private string pCardDestCityField;
        private string pCardDestStateCdField;
        private string pCard3FreightAmtField;
        private string pCard3DutyAmtField;
        private string pCard3DestCountryCdField;
        private string pCard3ShipFromZipField;
        private string pCard3DiscAmtField;
        private string pCard3VATtaxAmtField;
        private string pCard3VATtaxRateField;
        private string pCard3AltTaxIndField;
        private string pCard3AltTaxAmtField;
        private string pCard3LineItemCountField;
        private string pCard3InvoiceDiscTreatmentField;
        private string pCard3TaxTreatmentField;
        private string pCard3UniqueVATInvoiceRefNumField;
        private string pCard3FreightShipVATtaxAmtField;
        private string pCard3ShipVATRateField;
        private PC3LineItemArray pCard3LineItemsField;
        private string magStripeTrack1Field;
        private string magStripeTrack2Field;
        private string retailTransInfoField;
        private string customerNameField;
        private string customerEmailField;
        private string customerPhoneField;
        private string cardPresentIndField;
        private string euddBankSortCodeField;
        private string euddCountryCodeField;
        private string euddRibCodeField;
        private string euddBankBranchCodeField;
        private string euddIBANField;
        private string euddBICField;
        private string euddMandateSignatureDateField;
        private string euddMandateIDField;
        private string euddMandateTypeField;
        private string paymentIndField;
        private string bmlCustomerIPField;
        private string bmlCustomerEmailField;
        private string bmlShippingCostField;
        private string bmlTNCVersionField;
        private string bmlCustomerRegistrationDateField;
        private string bmlCustomerTypeFlagField;
        private string bmlItemCategoryField;
        private string bmlPreapprovalInvitationNumField;
        private string bmlMerchantPromotionalCodeField;
        private string bmlCustomerBirthDateField;
        private string bmlCustomerSSNField;
        private string bmlCustomerAnnualIncomeField;
        private string bmlCustomerResidenceStatusField;
        private string bmlCustomerCheckingAccountField;
        private string bmlCustomerSavingsAccountField;
        private string bmlProductDeliveryTypeField;
        private string avsDestNameField;
        private string avsDestAddress1Field;
        private string avsDestAddress2Field;
        private string avsDestCityField;
        private string avsDestStateField;
        private string avsDestZipField;
        private string avsDestCountryCodeField;
        private string avsDestPhoneNumField;
        private string debitBillerReferenceNumberField;
        private string mbTypeField;
        private string mbOrderIdGenerationMethodField;
        private string mbRecurringStartDateField;
        private string mbRecurringEndDateField;
        private string mbRecurringNoEndDateFlagField;
        private string mbRecurringMaxBillingsField;
        private string mbRecurringFrequencyField;
        private string mbMicroPaymentMaxDollarValueField;
        private string mbMicroPaymentMaxBillingDaysField;
        private string mbMicroPaymentMaxTransactionsField;
        private string mbDeferredBillDateField;
        private string debitPinNumberField;
        private string debitPinSecurityControlField;
        private string debitPinCashBackField;
        private string partialAuthIndField;
        private string accountUpdaterEligibilityField;
        private string useStoredAAVIndField;
        private string ecpActionCodeField;
        private string ecpCheckSerialNumberField;
        private string ecpTerminalCityField;
        private string ecpTerminalStateField;
        private string ecpImageReferenceNumberField;
        private string customerAniField;
        private string avsPhoneTypeField;
        private string avsDestPhoneTypeField;
        private string customerIpAddressField;
        private string emailAddressSubtypeField;
        private string customerBrowserNameField;
        private string shippingMethodField;
        private FraudAnalysisType fraudAnalysisField;
        private SoftMerchantDescriptorsType softMerchantDescriptorsField;
        private AlternativePaymentMethod alternativePaymentMethodField;
        private string latitudeLongitudeField;
        private string politicalTimeZoneField;
        private string vendorIDField;
        private string softwareIDField;
        private string mobileDeviceTypeField;
        private string deviceIDField;
        private string localDateTimeField;
        private string readerSerialNumberField;
        private string keySerialNumberField;
        private string encryptedMagStripeTrack2Field;
        private string encryptionIndField;
        private string cardIndicatorsField;
        private string tipAmtField;
        private string discountAmtField;
        private string txnSurchargeAmtField;
        private string paymentActionIndField;
        private string dpanIndField;
        private string axAEVVField;
        private string posEntryModeField;
        private string dataEntrySourceField;
        private string panSequenceNumberField;
        private string applicationIdField;
        private string applicationLabelField;
        private string chipCardDataField;
        private string pinField;
        private string pinKeySerialNumberField;
        private string tvrField;
        private string tsiField;
        private string attendedTerminalField;
        private string terminalLocationField;
        private string cardholderPresentField;
        private string cardholderActivatedTerminalField;
        private string terminalEntryField;
        private string terminalLaneIdField;
        private string emvSupportField;
        private string peripheralSupportField;
        private string communicationSupportField;
        private string industrySupportField;
        private string complianceClassField;
        private string deviceSecuritySupportField;
        private string cardholderAuthenticateMethodField;
        private string dwWalletIDField;
        private string dwSLIField;
        private string dwIncentiveIndField;
        private string digitalWalletTypeField;
        private string prBirthDateField;
        private string prMaskedAccountNumberField;
        private string prPartialPostalCodeField;
        private string prLastNameField;
        private string iacDefaultField;
        private string iacDenialField;
        private string iacOnlineField;
        private string tacDefaultField;
        private string tacDenialField;
        private string tacOnlineField;
        private string tokenRequestorIDField;
        private string pCardRequestorNameField;
        private string pCardLocalTaxRateField;
        private string pCardNationalTaxField;
        private string pCardPstTaxRegNumberField;
        private string pCardCustomerVatRegNumberField;
        private string pCardMerchantVatRegNumberField;
        private string pCardTotalTaxAmountField;
        private string pCardDtlTaxAmount1IndField;
        private string pCardDtlTaxAmount1Field;
        private string pCardDtlTaxAmount2IndField;
        private string pCardDtlTaxAmount2Field;
        private string pCardNationalTaxRateField;
        private string pCardLocalTaxAmountField;
        private string pCardCommodityCodeField;
        private string digitalTokenCryptogramField;
        private string encryptionMethodField;
        private string encryptionIdField;
        private string ewsFirstNameField;
        private string ewsMiddleNameField;
        private string ewsLastNameField;
        private string ewsBusinessNameField;
        private string ewsAddressLine1Field;
        private string ewsAddressLine2Field;
        private string ewsCityField;
        private string ewsStateField;
        private string ewsZipField;
        private string ewsPhoneTypeField;
        private string ewsPhoneNumberField;
        private string ewsCheckSerialNumberField;
        private string ewsSSNTINField;
        private string ewsDOBField;
        private string ewsIDTypeField;
        private string ewsIDNumberField;
        private string ewsIDStateField;
        private string ecpSameDayIndField;
        private string ecpReDepositFreqField;
        private string ecpReDepositIndField;
        private string fxOptOutIndField;
        private string fxRateHandlingIndField;
        private string fxRateIDField;
        private string fxExchangeRateField;
        private string fxPresentmentCurrencyField;
        private string fxSettlementCurrencyField;
        private string mitMsgTypeField;
        private string mitStoredCredentialIndField;
        private string mitSubmittedTransactionIDField;
        private string pinlessDebitTxnTypeField;
        private string pinlessDebitMerchantUrlField;
        private string rtauOptOutIndField;
        private string pymtBrandProgramCodeField;
        private string tokenTxnTypeField;
        private string scaTrustedMerchantField;
        private string scaSecureCorporatePaymentField;
        private string scaTransactionRiskAnalysisField;
        private string scaLowValuePaymentField;
        private string scaMerchantInitiatedTransactionField;
        private string scaRecurringPaymentField;
        private string scaDelegationField;
        private string deferredAuthField;
        private string mcProgramProtocolField;
        private string mcDirectoryTransIDField;
        private string ucafIndField;
        private string dsrpCryptogramField;
        private string targetCardBrandField;
        private string pieSubscriberIDField;
        private string pieFormatIDField;
        private string pieIntegrityCheckField;
        private string pieKeyIDField;
        private string piePhaseIDField;
        private string pieModeField;
        private string debitRoutingNetworkField;
        private TravelTicketAndPassengerInfoType travelTicketAndPassengerInfoField;
        private TravelFareDetailType travelFareDetailField;
        private CruiseTravelDetailsType cruiseTravelDetailsField;
        private string qhpAmtField;
        private string rxAmtField;
        private string visionAmtField;
        private string clinicOtherAmtField;
        private string dentalAmtField;
        private string iiasFlagField;
        private PassengerTransportTripLegArray passengerTransportTripLegsField;
        private string tokenAssuranceMethodField;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string orbitalConnectionUsername {
            get {
                return this.orbitalConnectionUsernameField;
            }
            set {
                this.orbitalConnectionUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=1)]
        public string orbitalConnectionPassword {
            get {
                return this.orbitalConnectionPasswordField;
            }
            set {
                this.orbitalConnectionPasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=2)]
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue = false, Order=3)]
        public string industryType {
            get {
                return this.industryTypeField;
            }
            set {
                this.industryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue = false, Order=4)]
        public string transType {
            get {
                return this.transTypeField;
            }
            set {
                this.transTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue = false, Order=5)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue = false, Order=6)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue = false, Order=7)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=8)]
        public string cardBrand {
            get {
                return this.cardBrandField;
            }
            set {
                this.cardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=9)]
        public string ccAccountNum {
            get {
                return this.ccAccountNumField;
            }
            set {
                this.ccAccountNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=10)]
        public string encryptedPan {
            get {
                return this.encryptedPanField;
            }
            set {
                this.encryptedPanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=11)]
        public string encryptedPanMethod {
            get {
                return this.encryptedPanMethodField;
            }
            set {
                this.encryptedPanMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=12)]
        public string encryptedPanKey {
            get {
                return this.encryptedPanKeyField;
            }
            set {
                this.encryptedPanKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=13)]
        public string encryptedPanPublicKeyFingerPrint {
            get {
                return this.encryptedPanPublicKeyFingerPrintField;
            }
            set {
                this.encryptedPanPublicKeyFingerPrintField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=14)]
        public string encryptedPanHash {
            get {
                return this.encryptedPanHashField;
            }
            set {
                this.encryptedPanHashField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=15)]
        public string ccExp {
            get {
                return this.ccExpField;
            }
            set {
                this.ccExpField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=16)]
        public string ccCardVerifyPresenceInd {
            get {
                return this.ccCardVerifyPresenceIndField;
            }
            set {
                this.ccCardVerifyPresenceIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=17)]
        public string ccCardVerifyNum {
            get {
                return this.ccCardVerifyNumField;
            }
            set {
                this.ccCardVerifyNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=18)]
        public string switchSoloIssueNum {
            get {
                return this.switchSoloIssueNumField;
            }
            set {
                this.switchSoloIssueNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=19)]
        public string switchSoloCardStartDate {
            get {
                return this.switchSoloCardStartDateField;
            }
            set {
                this.switchSoloCardStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=20)]
        public string ecpCheckRT {
            get {
                return this.ecpCheckRTField;
            }
            set {
                this.ecpCheckRTField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=21)]
        public string ecpCheckDDA {
            get {
                return this.ecpCheckDDAField;
            }
            set {
                this.ecpCheckDDAField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=22)]
        public string ecpBankAcctType {
            get {
                return this.ecpBankAcctTypeField;
            }
            set {
                this.ecpBankAcctTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=23)]
        public string ecpAuthMethod {
            get {
                return this.ecpAuthMethodField;
            }
            set {
                this.ecpAuthMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=24)]
        public string ecpDelvMethod {
            get {
                return this.ecpDelvMethodField;
            }
            set {
                this.ecpDelvMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=25)]
        public string avsZip {
            get {
                return this.avsZipField;
            }
            set {
                this.avsZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=26)]
        public string avsAddress1 {
            get {
                return this.avsAddress1Field;
            }
            set {
                this.avsAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=27)]
        public string avsAddress2 {
            get {
                return this.avsAddress2Field;
            }
            set {
                this.avsAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=28)]
        public string avsCity {
            get {
                return this.avsCityField;
            }
            set {
                this.avsCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=29)]
        public string avsState {
            get {
                return this.avsStateField;
            }
            set {
                this.avsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=30)]
        public string avsName {
            get {
                return this.avsNameField;
            }
            set {
                this.avsNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=31)]
        public string avsCountryCode {
            get {
                return this.avsCountryCodeField;
            }
            set {
                this.avsCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=32)]
        public string avsPhone {
            get {
                return this.avsPhoneField;
            }
            set {
                this.avsPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=33)]
        public string useCustomerRefNum {
            get {
                return this.useCustomerRefNumField;
            }
            set {
                this.useCustomerRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=34)]
        public string addProfileFromOrder {
            get {
                return this.addProfileFromOrderField;
            }
            set {
                this.addProfileFromOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=35)]
        public string customerRefNum {
            get {
                return this.customerRefNumField;
            }
            set {
                this.customerRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=36)]
        public string profileOrderOverideInd {
            get {
                return this.profileOrderOverideIndField;
            }
            set {
                this.profileOrderOverideIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=37)]
        public string authenticationECIInd {
            get {
                return this.authenticationECIIndField;
            }
            set {
                this.authenticationECIIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=38)]
        public string verifyByVisaCAVV {
            get {
                return this.verifyByVisaCAVVField;
            }
            set {
                this.verifyByVisaCAVVField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=39)]
        public string verifyByVisaXID {
            get {
                return this.verifyByVisaXIDField;
            }
            set {
                this.verifyByVisaXIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=40)]
        public string priorAuthCd {
            get {
                return this.priorAuthCdField;
            }
            set {
                this.priorAuthCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=41)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=42)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=43)]
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=44)]
        public string shippingRef {
            get {
                return this.shippingRefField;
            }
            set {
                this.shippingRefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=45)]
        public string taxInd {
            get {
                return this.taxIndField;
            }
            set {
                this.taxIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=46)]
        public string taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=47)]
        public string amexTranAdvAddn1 {
            get {
                return this.amexTranAdvAddn1Field;
            }
            set {
                this.amexTranAdvAddn1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=48)]
        public string amexTranAdvAddn2 {
            get {
                return this.amexTranAdvAddn2Field;
            }
            set {
                this.amexTranAdvAddn2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=49)]
        public string amexTranAdvAddn3 {
            get {
                return this.amexTranAdvAddn3Field;
            }
            set {
                this.amexTranAdvAddn3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=50)]
        public string amexTranAdvAddn4 {
            get {
                return this.amexTranAdvAddn4Field;
            }
            set {
                this.amexTranAdvAddn4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=51)]
        public string mcSecureCodeAAV {
            get {
                return this.mcSecureCodeAAVField;
            }
            set {
                this.mcSecureCodeAAVField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=52)]
        public string softDescMercName {
            get {
                return this.softDescMercNameField;
            }
            set {
                this.softDescMercNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=53)]
        public string softDescProdDesc {
            get {
                return this.softDescProdDescField;
            }
            set {
                this.softDescProdDescField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=54)]
        public string softDescMercCity {
            get {
                return this.softDescMercCityField;
            }
            set {
                this.softDescMercCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=55)]
        public string softDescMercPhone {
            get {
                return this.softDescMercPhoneField;
            }
            set {
                this.softDescMercPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=56)]
        public string softDescMercURL {
            get {
                return this.softDescMercURLField;
            }
            set {
                this.softDescMercURLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=57)]
        public string softDescMercEmail {
            get {
                return this.softDescMercEmailField;
            }
            set {
                this.softDescMercEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=58)]
        public string recurringInd {
            get {
                return this.recurringIndField;
            }
            set {
                this.recurringIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=59)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=60)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=61)]
        public string pCardOrderID {
            get {
                return this.pCardOrderIDField;
            }
            set {
                this.pCardOrderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=62)]
        public string pCardDestZip {
            get {
                return this.pCardDestZipField;
            }
            set {
                this.pCardDestZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=63)]
        public string pCardDestName {
            get {
                return this.pCardDestNameField;
            }
            set {
                this.pCardDestNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=64)]
        public string pCardDestAddress {
            get {
                return this.pCardDestAddressField;
            }
            set {
                this.pCardDestAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=65)]
        public string pCardDestAddress2 {
            get {
                return this.pCardDestAddress2Field;
            }
            set {
                this.pCardDestAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=66)]
        public string pCardDestCity {
            get {
                return this.pCardDestCityField;
            }
            set {
                this.pCardDestCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=67)]
        public string pCardDestStateCd {
            get {
                return this.pCardDestStateCdField;
            }
            set {
                this.pCardDestStateCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=68)]
        public string pCard3FreightAmt {
            get {
                return this.pCard3FreightAmtField;
            }
            set {
                this.pCard3FreightAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=69)]
        public string pCard3DutyAmt {
            get {
                return this.pCard3DutyAmtField;
            }
            set {
                this.pCard3DutyAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=70)]
        public string pCard3DestCountryCd {
            get {
                return this.pCard3DestCountryCdField;
            }
            set {
                this.pCard3DestCountryCdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=71)]
        public string pCard3ShipFromZip {
            get {
                return this.pCard3ShipFromZipField;
            }
            set {
                this.pCard3ShipFromZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=72)]
        public string pCard3DiscAmt {
            get {
                return this.pCard3DiscAmtField;
            }
            set {
                this.pCard3DiscAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=73)]
        public string pCard3VATtaxAmt {
            get {
                return this.pCard3VATtaxAmtField;
            }
            set {
                this.pCard3VATtaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=74)]
        public string pCard3VATtaxRate {
            get {
                return this.pCard3VATtaxRateField;
            }
            set {
                this.pCard3VATtaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=75)]
        public string pCard3AltTaxInd {
            get {
                return this.pCard3AltTaxIndField;
            }
            set {
                this.pCard3AltTaxIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=76)]
        public string pCard3AltTaxAmt {
            get {
                return this.pCard3AltTaxAmtField;
            }
            set {
                this.pCard3AltTaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=77)]
        public string pCard3LineItemCount {
            get {
                return this.pCard3LineItemCountField;
            }
            set {
                this.pCard3LineItemCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=78)]
        public string pCard3InvoiceDiscTreatment {
            get {
                return this.pCard3InvoiceDiscTreatmentField;
            }
            set {
                this.pCard3InvoiceDiscTreatmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=79)]
        public string pCard3TaxTreatment {
            get {
                return this.pCard3TaxTreatmentField;
            }
            set {
                this.pCard3TaxTreatmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=80)]
        public string pCard3UniqueVATInvoiceRefNum {
            get {
                return this.pCard3UniqueVATInvoiceRefNumField;
            }
            set {
                this.pCard3UniqueVATInvoiceRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=81)]
        public string pCard3FreightShipVATtaxAmt {
            get {
                return this.pCard3FreightShipVATtaxAmtField;
            }
            set {
                this.pCard3FreightShipVATtaxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=82)]
        public string pCard3ShipVATRate {
            get {
                return this.pCard3ShipVATRateField;
            }
            set {
                this.pCard3ShipVATRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=83)]
        public PC3LineItemArray pCard3LineItems {
            get {
                return this.pCard3LineItemsField;
            }
            set {
                this.pCard3LineItemsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=84)]
        public string magStripeTrack1 {
            get {
                return this.magStripeTrack1Field;
            }
            set {
                this.magStripeTrack1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=85)]
        public string magStripeTrack2 {
            get {
                return this.magStripeTrack2Field;
            }
            set {
                this.magStripeTrack2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=86)]
        public string retailTransInfo {
            get {
                return this.retailTransInfoField;
            }
            set {
                this.retailTransInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=87)]
        public string customerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=88)]
        public string customerEmail {
            get {
                return this.customerEmailField;
            }
            set {
                this.customerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=89)]
        public string customerPhone {
            get {
                return this.customerPhoneField;
            }
            set {
                this.customerPhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=90)]
        public string cardPresentInd {
            get {
                return this.cardPresentIndField;
            }
            set {
                this.cardPresentIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=91)]
        public string euddBankSortCode {
            get {
                return this.euddBankSortCodeField;
            }
            set {
                this.euddBankSortCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=92)]
        public string euddCountryCode {
            get {
                return this.euddCountryCodeField;
            }
            set {
                this.euddCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=93)]
        public string euddRibCode {
            get {
                return this.euddRibCodeField;
            }
            set {
                this.euddRibCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=94)]
        public string euddBankBranchCode {
            get {
                return this.euddBankBranchCodeField;
            }
            set {
                this.euddBankBranchCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=95)]
        public string euddIBAN {
            get {
                return this.euddIBANField;
            }
            set {
                this.euddIBANField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=96)]
        public string euddBIC {
            get {
                return this.euddBICField;
            }
            set {
                this.euddBICField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=97)]
        public string euddMandateSignatureDate {
            get {
                return this.euddMandateSignatureDateField;
            }
            set {
                this.euddMandateSignatureDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=98)]
        public string euddMandateID {
            get {
                return this.euddMandateIDField;
            }
            set {
                this.euddMandateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=99)]
        public string euddMandateType {
            get {
                return this.euddMandateTypeField;
            }
            set {
                this.euddMandateTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=100)]
        public string paymentInd {
            get {
                return this.paymentIndField;
            }
            set {
                this.paymentIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=101)]
        public string bmlCustomerIP {
            get {
                return this.bmlCustomerIPField;
            }
            set {
                this.bmlCustomerIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=102)]
        public string bmlCustomerEmail {
            get {
                return this.bmlCustomerEmailField;
            }
            set {
                this.bmlCustomerEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=103)]
        public string bmlShippingCost {
            get {
                return this.bmlShippingCostField;
            }
            set {
                this.bmlShippingCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=104)]
        public string bmlTNCVersion {
            get {
                return this.bmlTNCVersionField;
            }
            set {
                this.bmlTNCVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=105)]
        public string bmlCustomerRegistrationDate {
            get {
                return this.bmlCustomerRegistrationDateField;
            }
            set {
                this.bmlCustomerRegistrationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=106)]
        public string bmlCustomerTypeFlag {
            get {
                return this.bmlCustomerTypeFlagField;
            }
            set {
                this.bmlCustomerTypeFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=107)]
        public string bmlItemCategory {
            get {
                return this.bmlItemCategoryField;
            }
            set {
                this.bmlItemCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=108)]
        public string bmlPreapprovalInvitationNum {
            get {
                return this.bmlPreapprovalInvitationNumField;
            }
            set {
                this.bmlPreapprovalInvitationNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=109)]
        public string bmlMerchantPromotionalCode {
            get {
                return this.bmlMerchantPromotionalCodeField;
            }
            set {
                this.bmlMerchantPromotionalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=110)]
        public string bmlCustomerBirthDate {
            get {
                return this.bmlCustomerBirthDateField;
            }
            set {
                this.bmlCustomerBirthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=111)]
        public string bmlCustomerSSN {
            get {
                return this.bmlCustomerSSNField;
            }
            set {
                this.bmlCustomerSSNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=112)]
        public string bmlCustomerAnnualIncome {
            get {
                return this.bmlCustomerAnnualIncomeField;
            }
            set {
                this.bmlCustomerAnnualIncomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=113)]
        public string bmlCustomerResidenceStatus {
            get {
                return this.bmlCustomerResidenceStatusField;
            }
            set {
                this.bmlCustomerResidenceStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=114)]
        public string bmlCustomerCheckingAccount {
            get {
                return this.bmlCustomerCheckingAccountField;
            }
            set {
                this.bmlCustomerCheckingAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=115)]
        public string bmlCustomerSavingsAccount {
            get {
                return this.bmlCustomerSavingsAccountField;
            }
            set {
                this.bmlCustomerSavingsAccountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=116)]
        public string bmlProductDeliveryType {
            get {
                return this.bmlProductDeliveryTypeField;
            }
            set {
                this.bmlProductDeliveryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=117)]
        public string avsDestName {
            get {
                return this.avsDestNameField;
            }
            set {
                this.avsDestNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=118)]
        public string avsDestAddress1 {
            get {
                return this.avsDestAddress1Field;
            }
            set {
                this.avsDestAddress1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=119)]
        public string avsDestAddress2 {
            get {
                return this.avsDestAddress2Field;
            }
            set {
                this.avsDestAddress2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=120)]
        public string avsDestCity {
            get {
                return this.avsDestCityField;
            }
            set {
                this.avsDestCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=121)]
        public string avsDestState {
            get {
                return this.avsDestStateField;
            }
            set {
                this.avsDestStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=122)]
        public string avsDestZip {
            get {
                return this.avsDestZipField;
            }
            set {
                this.avsDestZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=123)]
        public string avsDestCountryCode {
            get {
                return this.avsDestCountryCodeField;
            }
            set {
                this.avsDestCountryCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=124)]
        public string avsDestPhoneNum {
            get {
                return this.avsDestPhoneNumField;
            }
            set {
                this.avsDestPhoneNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=125)]
        public string debitBillerReferenceNumber {
            get {
                return this.debitBillerReferenceNumberField;
            }
            set {
                this.debitBillerReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=126)]
        public string mbType {
            get {
                return this.mbTypeField;
            }
            set {
                this.mbTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=127)]
        public string mbOrderIdGenerationMethod {
            get {
                return this.mbOrderIdGenerationMethodField;
            }
            set {
                this.mbOrderIdGenerationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=128)]
        public string mbRecurringStartDate {
            get {
                return this.mbRecurringStartDateField;
            }
            set {
                this.mbRecurringStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=129)]
        public string mbRecurringEndDate {
            get {
                return this.mbRecurringEndDateField;
            }
            set {
                this.mbRecurringEndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=130)]
        public string mbRecurringNoEndDateFlag {
            get {
                return this.mbRecurringNoEndDateFlagField;
            }
            set {
                this.mbRecurringNoEndDateFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=131)]
        public string mbRecurringMaxBillings {
            get {
                return this.mbRecurringMaxBillingsField;
            }
            set {
                this.mbRecurringMaxBillingsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=132)]
        public string mbRecurringFrequency {
            get {
                return this.mbRecurringFrequencyField;
            }
            set {
                this.mbRecurringFrequencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=133)]
        public string mbMicroPaymentMaxDollarValue {
            get {
                return this.mbMicroPaymentMaxDollarValueField;
            }
            set {
                this.mbMicroPaymentMaxDollarValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=134)]
        public string mbMicroPaymentMaxBillingDays {
            get {
                return this.mbMicroPaymentMaxBillingDaysField;
            }
            set {
                this.mbMicroPaymentMaxBillingDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=135)]
        public string mbMicroPaymentMaxTransactions {
            get {
                return this.mbMicroPaymentMaxTransactionsField;
            }
            set {
                this.mbMicroPaymentMaxTransactionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=136)]
        public string mbDeferredBillDate {
            get {
                return this.mbDeferredBillDateField;
            }
            set {
                this.mbDeferredBillDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=137)]
        public string debitPinNumber {
            get {
                return this.debitPinNumberField;
            }
            set {
                this.debitPinNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=138)]
        public string debitPinSecurityControl {
            get {
                return this.debitPinSecurityControlField;
            }
            set {
                this.debitPinSecurityControlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=139)]
        public string debitPinCashBack {
            get {
                return this.debitPinCashBackField;
            }
            set {
                this.debitPinCashBackField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=140)]
        public string partialAuthInd {
            get {
                return this.partialAuthIndField;
            }
            set {
                this.partialAuthIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=141)]
        public string accountUpdaterEligibility {
            get {
                return this.accountUpdaterEligibilityField;
            }
            set {
                this.accountUpdaterEligibilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=142)]
        public string useStoredAAVInd {
            get {
                return this.useStoredAAVIndField;
            }
            set {
                this.useStoredAAVIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=143)]
        public string ecpActionCode {
            get {
                return this.ecpActionCodeField;
            }
            set {
                this.ecpActionCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=144)]
        public string ecpCheckSerialNumber {
            get {
                return this.ecpCheckSerialNumberField;
            }
            set {
                this.ecpCheckSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=145)]
        public string ecpTerminalCity {
            get {
                return this.ecpTerminalCityField;
            }
            set {
                this.ecpTerminalCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=146)]
        public string ecpTerminalState {
            get {
                return this.ecpTerminalStateField;
            }
            set {
                this.ecpTerminalStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=147)]
        public string ecpImageReferenceNumber {
            get {
                return this.ecpImageReferenceNumberField;
            }
            set {
                this.ecpImageReferenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=148)]
        public string customerAni {
            get {
                return this.customerAniField;
            }
            set {
                this.customerAniField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=149)]
        public string avsPhoneType {
            get {
                return this.avsPhoneTypeField;
            }
            set {
                this.avsPhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=150)]
        public string avsDestPhoneType {
            get {
                return this.avsDestPhoneTypeField;
            }
            set {
                this.avsDestPhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=151)]
        public string customerIpAddress {
            get {
                return this.customerIpAddressField;
            }
            set {
                this.customerIpAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=152)]
        public string emailAddressSubtype {
            get {
                return this.emailAddressSubtypeField;
            }
            set {
                this.emailAddressSubtypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=153)]
        public string customerBrowserName {
            get {
                return this.customerBrowserNameField;
            }
            set {
                this.customerBrowserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=154)]
        public string shippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=155)]
        public FraudAnalysisType fraudAnalysis {
            get {
                return this.fraudAnalysisField;
            }
            set {
                this.fraudAnalysisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=156)]
        public SoftMerchantDescriptorsType softMerchantDescriptors {
            get {
                return this.softMerchantDescriptorsField;
            }
            set {
                this.softMerchantDescriptorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=157)]
        public AlternativePaymentMethod alternativePaymentMethod {
            get {
                return this.alternativePaymentMethodField;
            }
            set {
                this.alternativePaymentMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=158)]
        public string latitudeLongitude {
            get {
                return this.latitudeLongitudeField;
            }
            set {
                this.latitudeLongitudeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=159)]
        public string politicalTimeZone {
            get {
                return this.politicalTimeZoneField;
            }
            set {
                this.politicalTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=160)]
        public string vendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=161)]
        public string softwareID {
            get {
                return this.softwareIDField;
            }
            set {
                this.softwareIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=162)]
        public string mobileDeviceType {
            get {
                return this.mobileDeviceTypeField;
            }
            set {
                this.mobileDeviceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=163)]
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=164)]
        public string localDateTime {
            get {
                return this.localDateTimeField;
            }
            set {
                this.localDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=165)]
        public string readerSerialNumber {
            get {
                return this.readerSerialNumberField;
            }
            set {
                this.readerSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=166)]
        public string keySerialNumber {
            get {
                return this.keySerialNumberField;
            }
            set {
                this.keySerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=167)]
        public string encryptedMagStripeTrack2 {
            get {
                return this.encryptedMagStripeTrack2Field;
            }
            set {
                this.encryptedMagStripeTrack2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=168)]
        public string encryptionInd {
            get {
                return this.encryptionIndField;
            }
            set {
                this.encryptionIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=169)]
        public string cardIndicators {
            get {
                return this.cardIndicatorsField;
            }
            set {
                this.cardIndicatorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=170)]
        public string tipAmt {
            get {
                return this.tipAmtField;
            }
            set {
                this.tipAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=171)]
        public string discountAmt {
            get {
                return this.discountAmtField;
            }
            set {
                this.discountAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=172)]
        public string txnSurchargeAmt {
            get {
                return this.txnSurchargeAmtField;
            }
            set {
                this.txnSurchargeAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=173)]
        public string paymentActionInd {
            get {
                return this.paymentActionIndField;
            }
            set {
                this.paymentActionIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=174)]
        public string dpanInd {
            get {
                return this.dpanIndField;
            }
            set {
                this.dpanIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=175)]
        public string axAEVV {
            get {
                return this.axAEVVField;
            }
            set {
                this.axAEVVField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=176)]
        public string posEntryMode {
            get {
                return this.posEntryModeField;
            }
            set {
                this.posEntryModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=177)]
        public string dataEntrySource {
            get {
                return this.dataEntrySourceField;
            }
            set {
                this.dataEntrySourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=178)]
        public string panSequenceNumber {
            get {
                return this.panSequenceNumberField;
            }
            set {
                this.panSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=179)]
        public string applicationId {
            get {
                return this.applicationIdField;
            }
            set {
                this.applicationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=180)]
        public string applicationLabel {
            get {
                return this.applicationLabelField;
            }
            set {
                this.applicationLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=181)]
        public string chipCardData {
            get {
                return this.chipCardDataField;
            }
            set {
                this.chipCardDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=182)]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=183)]
        public string pinKeySerialNumber {
            get {
                return this.pinKeySerialNumberField;
            }
            set {
                this.pinKeySerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=184)]
        public string tvr {
            get {
                return this.tvrField;
            }
            set {
                this.tvrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=185)]
        public string tsi {
            get {
                return this.tsiField;
            }
            set {
                this.tsiField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=186)]
        public string attendedTerminal {
            get {
                return this.attendedTerminalField;
            }
            set {
                this.attendedTerminalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=187)]
        public string terminalLocation {
            get {
                return this.terminalLocationField;
            }
            set {
                this.terminalLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=188)]
        public string cardholderPresent {
            get {
                return this.cardholderPresentField;
            }
            set {
                this.cardholderPresentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=189)]
        public string cardholderActivatedTerminal {
            get {
                return this.cardholderActivatedTerminalField;
            }
            set {
                this.cardholderActivatedTerminalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=190)]
        public string terminalEntry {
            get {
                return this.terminalEntryField;
            }
            set {
                this.terminalEntryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=191)]
        public string terminalLaneId {
            get {
                return this.terminalLaneIdField;
            }
            set {
                this.terminalLaneIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=192)]
        public string emvSupport {
            get {
                return this.emvSupportField;
            }
            set {
                this.emvSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=193)]
        public string peripheralSupport {
            get {
                return this.peripheralSupportField;
            }
            set {
                this.peripheralSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=194)]
        public string communicationSupport {
            get {
                return this.communicationSupportField;
            }
            set {
                this.communicationSupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=195)]
        public string industrySupport {
            get {
                return this.industrySupportField;
            }
            set {
                this.industrySupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=196)]
        public string complianceClass {
            get {
                return this.complianceClassField;
            }
            set {
                this.complianceClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=197)]
        public string deviceSecuritySupport {
            get {
                return this.deviceSecuritySupportField;
            }
            set {
                this.deviceSecuritySupportField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=198)]
        public string cardholderAuthenticateMethod {
            get {
                return this.cardholderAuthenticateMethodField;
            }
            set {
                this.cardholderAuthenticateMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=199)]
        public string dwWalletID {
            get {
                return this.dwWalletIDField;
            }
            set {
                this.dwWalletIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=200)]
        public string dwSLI {
            get {
                return this.dwSLIField;
            }
            set {
                this.dwSLIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=201)]
        public string dwIncentiveInd {
            get {
                return this.dwIncentiveIndField;
            }
            set {
                this.dwIncentiveIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=202)]
        public string digitalWalletType {
            get {
                return this.digitalWalletTypeField;
            }
            set {
                this.digitalWalletTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=203)]
        public string prBirthDate {
            get {
                return this.prBirthDateField;
            }
            set {
                this.prBirthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=204)]
        public string prMaskedAccountNumber {
            get {
                return this.prMaskedAccountNumberField;
            }
            set {
                this.prMaskedAccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=205)]
        public string prPartialPostalCode {
            get {
                return this.prPartialPostalCodeField;
            }
            set {
                this.prPartialPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=206)]
        public string prLastName {
            get {
                return this.prLastNameField;
            }
            set {
                this.prLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=207)]
        public string iacDefault {
            get {
                return this.iacDefaultField;
            }
            set {
                this.iacDefaultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=208)]
        public string iacDenial {
            get {
                return this.iacDenialField;
            }
            set {
                this.iacDenialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=209)]
        public string iacOnline {
            get {
                return this.iacOnlineField;
            }
            set {
                this.iacOnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=210)]
        public string tacDefault {
            get {
                return this.tacDefaultField;
            }
            set {
                this.tacDefaultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=211)]
        public string tacDenial {
            get {
                return this.tacDenialField;
            }
            set {
                this.tacDenialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=212)]
        public string tacOnline {
            get {
                return this.tacOnlineField;
            }
            set {
                this.tacOnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=213)]
        public string tokenRequestorID {
            get {
                return this.tokenRequestorIDField;
            }
            set {
                this.tokenRequestorIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=214)]
        public string pCardRequestorName {
            get {
                return this.pCardRequestorNameField;
            }
            set {
                this.pCardRequestorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=215)]
        public string pCardLocalTaxRate {
            get {
                return this.pCardLocalTaxRateField;
            }
            set {
                this.pCardLocalTaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=216)]
        public string pCardNationalTax {
            get {
                return this.pCardNationalTaxField;
            }
            set {
                this.pCardNationalTaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=217)]
        public string pCardPstTaxRegNumber {
            get {
                return this.pCardPstTaxRegNumberField;
            }
            set {
                this.pCardPstTaxRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=218)]
        public string pCardCustomerVatRegNumber {
            get {
                return this.pCardCustomerVatRegNumberField;
            }
            set {
                this.pCardCustomerVatRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=219)]
        public string pCardMerchantVatRegNumber {
            get {
                return this.pCardMerchantVatRegNumberField;
            }
            set {
                this.pCardMerchantVatRegNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=220)]
        public string pCardTotalTaxAmount {
            get {
                return this.pCardTotalTaxAmountField;
            }
            set {
                this.pCardTotalTaxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=221)]
        public string pCardDtlTaxAmount1Ind {
            get {
                return this.pCardDtlTaxAmount1IndField;
            }
            set {
                this.pCardDtlTaxAmount1IndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=222)]
        public string pCardDtlTaxAmount1 {
            get {
                return this.pCardDtlTaxAmount1Field;
            }
            set {
                this.pCardDtlTaxAmount1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=223)]
        public string pCardDtlTaxAmount2Ind {
            get {
                return this.pCardDtlTaxAmount2IndField;
            }
            set {
                this.pCardDtlTaxAmount2IndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=224)]
        public string pCardDtlTaxAmount2 {
            get {
                return this.pCardDtlTaxAmount2Field;
            }
            set {
                this.pCardDtlTaxAmount2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=225)]
        public string pCardNationalTaxRate {
            get {
                return this.pCardNationalTaxRateField;
            }
            set {
                this.pCardNationalTaxRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=226)]
        public string pCardLocalTaxAmount {
            get {
                return this.pCardLocalTaxAmountField;
            }
            set {
                this.pCardLocalTaxAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=227)]
        public string pCardCommodityCode {
            get {
                return this.pCardCommodityCodeField;
            }
            set {
                this.pCardCommodityCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=228)]
        public string digitalTokenCryptogram {
            get {
                return this.digitalTokenCryptogramField;
            }
            set {
                this.digitalTokenCryptogramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=229)]
        public string encryptionMethod {
            get {
                return this.encryptionMethodField;
            }
            set {
                this.encryptionMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=230)]
        public string encryptionId {
            get {
                return this.encryptionIdField;
            }
            set {
                this.encryptionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=231)]
        public string ewsFirstName {
            get {
                return this.ewsFirstNameField;
            }
            set {
                this.ewsFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=232)]
        public string ewsMiddleName {
            get {
                return this.ewsMiddleNameField;
            }
            set {
                this.ewsMiddleNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=233)]
        public string ewsLastName {
            get {
                return this.ewsLastNameField;
            }
            set {
                this.ewsLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=234)]
        public string ewsBusinessName {
            get {
                return this.ewsBusinessNameField;
            }
            set {
                this.ewsBusinessNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=235)]
        public string ewsAddressLine1 {
            get {
                return this.ewsAddressLine1Field;
            }
            set {
                this.ewsAddressLine1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=236)]
        public string ewsAddressLine2 {
            get {
                return this.ewsAddressLine2Field;
            }
            set {
                this.ewsAddressLine2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=237)]
        public string ewsCity {
            get {
                return this.ewsCityField;
            }
            set {
                this.ewsCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=238)]
        public string ewsState {
            get {
                return this.ewsStateField;
            }
            set {
                this.ewsStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=239)]
        public string ewsZip {
            get {
                return this.ewsZipField;
            }
            set {
                this.ewsZipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=240)]
        public string ewsPhoneType {
            get {
                return this.ewsPhoneTypeField;
            }
            set {
                this.ewsPhoneTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=241)]
        public string ewsPhoneNumber {
            get {
                return this.ewsPhoneNumberField;
            }
            set {
                this.ewsPhoneNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=242)]
        public string ewsCheckSerialNumber {
            get {
                return this.ewsCheckSerialNumberField;
            }
            set {
                this.ewsCheckSerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=243)]
        public string ewsSSNTIN {
            get {
                return this.ewsSSNTINField;
            }
            set {
                this.ewsSSNTINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=244)]
        public string ewsDOB {
            get {
                return this.ewsDOBField;
            }
            set {
                this.ewsDOBField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=245)]
        public string ewsIDType {
            get {
                return this.ewsIDTypeField;
            }
            set {
                this.ewsIDTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=246)]
        public string ewsIDNumber {
            get {
                return this.ewsIDNumberField;
            }
            set {
                this.ewsIDNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=247)]
        public string ewsIDState {
            get {
                return this.ewsIDStateField;
            }
            set {
                this.ewsIDStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=248)]
        public string ecpSameDayInd {
            get {
                return this.ecpSameDayIndField;
            }
            set {
                this.ecpSameDayIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=249)]
        public string ecpReDepositFreq {
            get {
                return this.ecpReDepositFreqField;
            }
            set {
                this.ecpReDepositFreqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=250)]
        public string ecpReDepositInd {
            get {
                return this.ecpReDepositIndField;
            }
            set {
                this.ecpReDepositIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=251)]
        public string fxOptOutInd {
            get {
                return this.fxOptOutIndField;
            }
            set {
                this.fxOptOutIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=252)]
        public string fxRateHandlingInd {
            get {
                return this.fxRateHandlingIndField;
            }
            set {
                this.fxRateHandlingIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=253)]
        public string fxRateID {
            get {
                return this.fxRateIDField;
            }
            set {
                this.fxRateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=254)]
        public string fxExchangeRate {
            get {
                return this.fxExchangeRateField;
            }
            set {
                this.fxExchangeRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=255)]
        public string fxPresentmentCurrency {
            get {
                return this.fxPresentmentCurrencyField;
            }
            set {
                this.fxPresentmentCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=256)]
        public string fxSettlementCurrency {
            get {
                return this.fxSettlementCurrencyField;
            }
            set {
                this.fxSettlementCurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=257)]
        public string mitMsgType {
            get {
                return this.mitMsgTypeField;
            }
            set {
                this.mitMsgTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=258)]
        public string mitStoredCredentialInd {
            get {
                return this.mitStoredCredentialIndField;
            }
            set {
                this.mitStoredCredentialIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=259)]
        public string mitSubmittedTransactionID {
            get {
                return this.mitSubmittedTransactionIDField;
            }
            set {
                this.mitSubmittedTransactionIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=260)]
        public string pinlessDebitTxnType {
            get {
                return this.pinlessDebitTxnTypeField;
            }
            set {
                this.pinlessDebitTxnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=261)]
        public string pinlessDebitMerchantUrl {
            get {
                return this.pinlessDebitMerchantUrlField;
            }
            set {
                this.pinlessDebitMerchantUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=262)]
        public string rtauOptOutInd {
            get {
                return this.rtauOptOutIndField;
            }
            set {
                this.rtauOptOutIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=263)]
        public string pymtBrandProgramCode {
            get {
                return this.pymtBrandProgramCodeField;
            }
            set {
                this.pymtBrandProgramCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=264)]
        public string tokenTxnType {
            get {
                return this.tokenTxnTypeField;
            }
            set {
                this.tokenTxnTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=265)]
        public string scaTrustedMerchant {
            get {
                return this.scaTrustedMerchantField;
            }
            set {
                this.scaTrustedMerchantField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=266)]
        public string scaSecureCorporatePayment {
            get {
                return this.scaSecureCorporatePaymentField;
            }
            set {
                this.scaSecureCorporatePaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=267)]
        public string scaTransactionRiskAnalysis {
            get {
                return this.scaTransactionRiskAnalysisField;
            }
            set {
                this.scaTransactionRiskAnalysisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=268)]
        public string scaLowValuePayment {
            get {
                return this.scaLowValuePaymentField;
            }
            set {
                this.scaLowValuePaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=269)]
        public string scaMerchantInitiatedTransaction {
            get {
                return this.scaMerchantInitiatedTransactionField;
            }
            set {
                this.scaMerchantInitiatedTransactionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=270)]
        public string scaRecurringPayment {
            get {
                return this.scaRecurringPaymentField;
            }
            set {
                this.scaRecurringPaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=271)]
        public string scaDelegation {
            get {
                return this.scaDelegationField;
            }
            set {
                this.scaDelegationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=272)]
        public string deferredAuth {
            get {
                return this.deferredAuthField;
            }
            set {
                this.deferredAuthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=273)]
        public string mcProgramProtocol {
            get {
                return this.mcProgramProtocolField;
            }
            set {
                this.mcProgramProtocolField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=274)]
        public string mcDirectoryTransID {
            get {
                return this.mcDirectoryTransIDField;
            }
            set {
                this.mcDirectoryTransIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=275)]
        public string ucafInd {
            get {
                return this.ucafIndField;
            }
            set {
                this.ucafIndField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=276)]
        public string dsrpCryptogram {
            get {
                return this.dsrpCryptogramField;
            }
            set {
                this.dsrpCryptogramField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=277)]
        public string targetCardBrand {
            get {
                return this.targetCardBrandField;
            }
            set {
                this.targetCardBrandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=278)]
        public string pieSubscriberID {
            get {
                return this.pieSubscriberIDField;
            }
            set {
                this.pieSubscriberIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=279)]
        public string pieFormatID {
            get {
                return this.pieFormatIDField;
            }
            set {
                this.pieFormatIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=280)]
        public string pieIntegrityCheck {
            get {
                return this.pieIntegrityCheckField;
            }
            set {
                this.pieIntegrityCheckField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=281)]
        public string pieKeyID {
            get {
                return this.pieKeyIDField;
            }
            set {
                this.pieKeyIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=282)]
        public string piePhaseID {
            get {
                return this.piePhaseIDField;
            }
            set {
                this.piePhaseIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=283)]
        public string pieMode {
            get {
                return this.pieModeField;
            }
            set {
                this.pieModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=284)]
        public string debitRoutingNetwork {
            get {
                return this.debitRoutingNetworkField;
            }
            set {
                this.debitRoutingNetworkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=285)]
        public TravelTicketAndPassengerInfoType travelTicketAndPassengerInfo {
            get {
                return this.travelTicketAndPassengerInfoField;
            }
            set {
                this.travelTicketAndPassengerInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=286)]
        public TravelFareDetailType travelFareDetail {
            get {
                return this.travelFareDetailField;
            }
            set {
                this.travelFareDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=287)]
        public CruiseTravelDetailsType cruiseTravelDetails {
            get {
                return this.cruiseTravelDetailsField;
            }
            set {
                this.cruiseTravelDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=288)]
        public string qhpAmt {
            get {
                return this.qhpAmtField;
            }
            set {
                this.qhpAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=289)]
        public string rxAmt {
            get {
                return this.rxAmtField;
            }
            set {
                this.rxAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=290)]
        public string visionAmt {
            get {
                return this.visionAmtField;
            }
            set {
                this.visionAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=291)]
        public string clinicOtherAmt {
            get {
                return this.clinicOtherAmtField;
            }
            set {
                this.clinicOtherAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=292)]
        public string dentalAmt {
            get {
                return this.dentalAmtField;
            }
            set {
                this.dentalAmtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=293)]
        public string iiasFlag {
            get {
                return this.iiasFlagField;
            }
            set {
                this.iiasFlagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=294)]
        public PassengerTransportTripLegArray passengerTransportTripLegs {
            get {
                return this.passengerTransportTripLegsField;
            }
            set {
                this.passengerTransportTripLegsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order=295)]
        public string tokenAssuranceMethod {
            get {
                return this.tokenAssuranceMethodField;
            }
            set {
                this.tokenAssuranceMethodField = value;
            }
        }
    }
}
