namespace Jalnotec.WIS.Epicor.Epicor10CustomerService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="CustomerRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThrough()]
    public class CustomerRow : IceRow
    {
        [System.Runtime.Serialization.OptionalField()]
        private string AEPLOQTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ARInvoiceAdjITCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ARInvoiceITCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string AcctRefNumberField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AcrossNatAccField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AddlHdlgFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private string AddrListField;
        [System.Runtime.Serialization.OptionalField()]
        private string Address1Field;
        [System.Runtime.Serialization.OptionalField()]
        private string Address2Field;
        [System.Runtime.Serialization.OptionalField()]
        private string Address3Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool AddressValField;
        [System.Runtime.Serialization.OptionalField()]
        private string AllocPriorityCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowAltBillToField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowAsAltRemitToField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowOTSField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AllowShipTo3Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool ApplyChrgField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ApplyHoldToOrdersField;
        [System.Runtime.Serialization.OptionalField()]
        private string AttrCodeListField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTAddrListField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTAddress1Field;
        [System.Runtime.Serialization.OptionalField()]
        private string BTAddress2Field;
        [System.Runtime.Serialization.OptionalField()]
        private string BTAddress3Field;
        [System.Runtime.Serialization.OptionalField()]
        private string BTCityField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTCountryField;
        [System.Runtime.Serialization.OptionalField()]
        private int BTCountryNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTFaxNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTFormatStrField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTLegalNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTPhoneNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTStateField;
        [System.Runtime.Serialization.OptionalField()]
        private string BTZipField;
        [System.Runtime.Serialization.OptionalField()]
        private string BaseCurrCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private int BillDayField;
        [System.Runtime.Serialization.OptionalField()]
        private string BillDayDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string BillFreqDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string BillFrequencyField;
        [System.Runtime.Serialization.OptionalField()]
        private int BitFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private string BorderCrossingField;
        [System.Runtime.Serialization.OptionalField()]
        private string BusinessCustField;
        [System.Runtime.Serialization.OptionalField()]
        private string COASegReferencesField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CODField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal CODAmountField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CODCheckField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CODFreightField;
        [System.Runtime.Serialization.OptionalField()]
        private string CSRField;
        [System.Runtime.Serialization.OptionalField()]
        private string CSTNumberField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CertOfOriginField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? ChangeDateField;
        [System.Runtime.Serialization.OptionalField()]
        private int ChangeTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ChangedByField;
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ChargeCodeDescField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckConfirmCapPromiseField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckDateCapPromiseField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckDuplicatePOField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CheckUpdateCapPromiseField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal ChrgAmountField;
        [System.Runtime.Serialization.OptionalField()]
        private string CityField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CollectionsField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? CollectionsDateField;
        [System.Runtime.Serialization.OptionalField()]
        private string CommentField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CommercialInvoiceField;
        [System.Runtime.Serialization.OptionalField()]
        private string CompanyField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ConsolidateSOField;
        [System.Runtime.Serialization.OptionalField()]
        private int ContBillDayField;
        [System.Runtime.Serialization.OptionalField()]
        private string CountryField;
        [System.Runtime.Serialization.OptionalField()]
        private int CountryNumField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CreditCardOrderField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? CreditClearDateField;
        [System.Runtime.Serialization.OptionalField()]
        private string CreditClearTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string CreditClearUserIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CreditHoldField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? CreditHoldDateField;
        [System.Runtime.Serialization.OptionalField()]
        private string CreditHoldSourceField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CreditIncludeOrdersField;
        [System.Runtime.Serialization.OptionalField()]
        private bool CreditIncludePIField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal CreditLimitField;
        [System.Runtime.Serialization.OptionalField()]
        private string CreditMemoITCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? CreditReviewDateField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCurrDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCurrNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCurrSymbolField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyCurrencyIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string CurrencyDocumentDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustGrupGroupDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustIDField;
        [System.Runtime.Serialization.OptionalField()]
        private int CustNumField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal CustPILimitField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustPartOptsField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustPricingSchemaField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustTypeDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustURLField;
        [System.Runtime.Serialization.OptionalField()]
        private string CustomerTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal DeclaredAmtField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DeclaredInsField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultFOBField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultInvoicestyleField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultLOQstyleField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultOrderAcknowledgementField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultOversPricingField;
        [System.Runtime.Serialization.OptionalField()]
        private string DefaultPackSlipField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DeferredRevField;
        [System.Runtime.Serialization.OptionalField()]
        private int DeliveryConfField;
        [System.Runtime.Serialization.OptionalField()]
        private string DeliveryTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private string DeliveryTypeDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandAddActionField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandAddLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCancelActionField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandCancelLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCapPromiseActionField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCapPromiseDateField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCapPromiseUpdateField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandChangeActionField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandChangeDateActionField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandChangeDateLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandChangeLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCheckCUMMField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCheckCUMMActionField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCheckCfgActionField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCheckConfigField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCheckForPartField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCheckForPartActionField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCheckForRevField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandCheckForRevActionField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCloseNoMatchField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandCloseRejSkdField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandDateTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandDeliveryDaysField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandNewLineActionField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandNewLineLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandPricingField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandQtyChangeActionField;
        [System.Runtime.Serialization.OptionalField()]
        private int DemandQtyChangeLeadTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandSplitSchedField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DemandUnitPriceDiffField;
        [System.Runtime.Serialization.OptionalField()]
        private string DemandUnitPriceDiffActionField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DirectDebitingField;
        [System.Runtime.Serialization.OptionalField()]
        private string DiscQualDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal DiscountPercentField;
        [System.Runtime.Serialization.OptionalField()]
        private string DiscountQualifierField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DmdCheckPartialShipField;
        [System.Runtime.Serialization.OptionalField()]
        private string DmdCheckShipActionField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocGlobalCreditLimitField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal DocGlobalPILimitField;
        [System.Runtime.Serialization.OptionalField()]
        private bool DocOnlyField;
        [System.Runtime.Serialization.OptionalField()]
        private string DspBTFormatStrField;
        [System.Runtime.Serialization.OptionalField()]
        private string DspFormatStrField;
        [System.Runtime.Serialization.OptionalField()]
        private string DspRlsClassField;
        [System.Runtime.Serialization.OptionalField()]
        private string DueDateCriteriaField;
        [System.Runtime.Serialization.OptionalField()]
        private string EAddressField;
        [System.Runtime.Serialization.OptionalField()]
        private string EDICodeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool EInvoiceField;
        [System.Runtime.Serialization.OptionalField()]
        private string EMailAddressField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ERSOrderField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ETCAddrChgField;
        [System.Runtime.Serialization.OptionalField()]
        private int EarlyBufferField;
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableGlobalCustField;
        [System.Runtime.Serialization.OptionalField()]
        private bool EnableGlobalLockField;
        [System.Runtime.Serialization.OptionalField()]
        private string EntityUseCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? EstDateField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ExcFromValField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ExtCoExistField;
        [System.Runtime.Serialization.OptionalField()]
        private string ExtIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ExternalDeliveryNoteField;
        [System.Runtime.Serialization.OptionalField()]
        private string ExternalIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFAddress1Field;
        [System.Runtime.Serialization.OptionalField()]
        private string FFAddress2Field;
        [System.Runtime.Serialization.OptionalField()]
        private string FFAddress3Field;
        [System.Runtime.Serialization.OptionalField()]
        private string FFCityField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFCompNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFContactField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFCountryField;
        [System.Runtime.Serialization.OptionalField()]
        private int FFCountryNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFPhoneNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFStateField;
        [System.Runtime.Serialization.OptionalField()]
        private string FFZipField;
        [System.Runtime.Serialization.OptionalField()]
        private string FOBDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string FaxNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string FederalIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool FinChargesField;
        [System.Runtime.Serialization.OptionalField()]
        private string FormatStrField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdGlbOrdCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdGlbPICreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdOrderCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdPICreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdTotOrdersField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal FxdTotPIField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlbFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlbLinkField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAChildCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlbNACreditIsShareField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNACreditSharedPrcField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAOwnCreditAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAOwnCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAParentCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlbNAParentCreditIsUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAParentCreditPrcField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAParentsCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAPoolCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNAPoolCreditUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlbNASharedCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlobalCredIncOrdField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlobalCredIncPIField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCreditHoldField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlobalCreditLimitField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyCurrDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyCurrNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyCurrSymbolField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyCurrencyIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string GlobalCurrencyDocumentDescField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlobalCustField;
        [System.Runtime.Serialization.OptionalField()]
        private bool GlobalLockField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal GlobalPILimitField;
        [System.Runtime.Serialization.OptionalField()]
        private string GroundTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private string GroupCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool HasBankField;
        [System.Runtime.Serialization.OptionalField()]
        private bool HazmatField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ICCustField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ICTraderField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IndividualPackIDsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IntegrationFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IntrntlShipField;
        [System.Runtime.Serialization.OptionalField()]
        private bool InvPerPackLineField;
        [System.Runtime.Serialization.OptionalField()]
        private bool InvcOrderCmpDfltField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IsOneTimeCustField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookCaFinishingField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookCaPressField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookCapaperField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookCatPlatesField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookPCFinishingField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookPCPaperField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookPCPlatesField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQBookPCPressField;
        [System.Runtime.Serialization.OptionalField()]
        private string LOQPrepressStyleField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LOQVariationsField;
        [System.Runtime.Serialization.OptionalField()]
        private string LangNameIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string LanguageDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private int LateBufferField;
        [System.Runtime.Serialization.OptionalField()]
        private string LegalNameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LetterOfInstrField;
        [System.Runtime.Serialization.OptionalField()]
        private int LinkPortNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string ListCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string MXMunicipioField;
        [System.Runtime.Serialization.OptionalField()]
        private string ManagedVendIDField;
        [System.Runtime.Serialization.OptionalField()]
        private int ManagedVendNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string MarkUpDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string MarkUpIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string MiscCashRecITCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAChildCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NACreditCustField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NACreditIsShareField;
        [System.Runtime.Serialization.OptionalField()]
        private string NACreditPreferenceListField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NACreditSharedPrcField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NACreditUpdatedField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAOwnCreditAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAOwnCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAParentCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NAParentCreditIsUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAParentCreditPrcField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAParentsCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAPoolCrdAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NAPoolCreditUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private string NARlsClassCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NASharedCreditUsedDspField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NATotalCreditAvailField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal NATotalCreditUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private string NameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NoContactField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NonStdPkgField;
        [System.Runtime.Serialization.OptionalField()]
        private string NotifyEMailField;
        [System.Runtime.Serialization.OptionalField()]
        private bool NotifyFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private string OTSSaveAsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool OTSmartStringField;
        [System.Runtime.Serialization.OptionalField()]
        private bool OneInvPerPSField;
        [System.Runtime.Serialization.OptionalField()]
        private string OneTimeIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool OrderHoldForReviewField;
        [System.Runtime.Serialization.OptionalField()]
        private string OrgRegCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string OurBankCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool OverrideRlsClassField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal OversPctField;
        [System.Runtime.Serialization.OptionalField()]
        private string PANNumberField;
        [System.Runtime.Serialization.OptionalField()]
        private int PBTermsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PECollectionAgentField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEDocumentIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PEGoodsContributorField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeAddress1Field;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeAddress2Field;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeAddress3Field;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeCityField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeCountryField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteePhoneNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeStateField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeTaxIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEGuaranteeZipField;
        [System.Runtime.Serialization.OptionalField()]
        private string PEIdentityDocTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PENoAddressField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PENotFoundField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PEWithholdAgentField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PIFlagField;
        [System.Runtime.Serialization.OptionalField()]
        private int PMUIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string ParentCustIDField;
        [System.Runtime.Serialization.OptionalField()]
        private int ParentCustNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string ParentNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string PayMethodNameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PayMethodSummarizePerCustomerField;
        [System.Runtime.Serialization.OptionalField()]
        private int PayMethodTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private string PendingTerritoryIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PeriodicBillingField;
        [System.Runtime.Serialization.OptionalField()]
        private int PeriodicityCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string PeriodicityDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string PeriodicityListField;
        [System.Runtime.Serialization.OptionalField()]
        private string PhoneNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string PreferredBankField;
        [System.Runtime.Serialization.OptionalField()]
        private string PreferredBankBankNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string PreferredBankDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal PriceToleranceField;
        [System.Runtime.Serialization.OptionalField()]
        private int PrimBConField;
        [System.Runtime.Serialization.OptionalField()]
        private int PrimPConField;
        [System.Runtime.Serialization.OptionalField()]
        private int PrimSConField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PrintAckField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PrintLabelsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PrintStatementsField;
        [System.Runtime.Serialization.OptionalField()]
        private string RACodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string RASchedCdRADescField;
        [System.Runtime.Serialization.OptionalField()]
        private string RebateFormField;
        [System.Runtime.Serialization.OptionalField()]
        private int RebateVendorNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string RefNotesField;
        [System.Runtime.Serialization.OptionalField()]
        private string RegistrationCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ReminderCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ReminderGroupDescField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ResDeliveryField;
        [System.Runtime.Serialization.OptionalField()]
        private string ResaleIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string ReservePriDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string ReservePriorityCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool RfqAttachAllowField;
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string SalesRepNameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool SatDeliveryField;
        [System.Runtime.Serialization.OptionalField()]
        private bool SatPickupField;
        [System.Runtime.Serialization.OptionalField()]
        private string SearchIDsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool SendShipmentField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ServAlertField;
        [System.Runtime.Serialization.OptionalField()]
        private string ServAuthNumField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime? ServDeliveryDateField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ServHomeDelField;
        [System.Runtime.Serialization.OptionalField()]
        private string ServInstructField;
        [System.Runtime.Serialization.OptionalField()]
        private string ServPhoneField;
        [System.Runtime.Serialization.OptionalField()]
        private string ServRef1Field;
        [System.Runtime.Serialization.OptionalField()]
        private string ServRef2Field;
        [System.Runtime.Serialization.OptionalField()]
        private string ServRef3Field;
        [System.Runtime.Serialization.OptionalField()]
        private string ServRef4Field;
        [System.Runtime.Serialization.OptionalField()]
        private string ServRef5Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool ServReleaseField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ServSignatureField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ShipExprtDeclartnField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToNumField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShipToTerrListField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShipViaCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShipViaDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShipViaWebDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShippingQualifierField;
        [System.Runtime.Serialization.OptionalField()]
        private string ShippingQualifierDescField;
        [System.Runtime.Serialization.OptionalField()]
        private string StateField;
        [System.Runtime.Serialization.OptionalField()]
        private long SysRevIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string TATaxAuthorityDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string THBranchIDField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxAuthorityCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxExemptField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxMethodField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxRegReasonField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxRegionCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string TaxRegionDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private int TaxRoundRuleField;
        [System.Runtime.Serialization.OptionalField()]
        private string TermsCodeField;
        [System.Runtime.Serialization.OptionalField()]
        private string TermsDescriptionField;
        [System.Runtime.Serialization.OptionalField()]
        private string TerritoryIDField;
        [System.Runtime.Serialization.OptionalField()]
        private bool TerritoryLockField;
        [System.Runtime.Serialization.OptionalField()]
        private string TerritoryTerritoryDescField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ThirdPLCustField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotGlbInvoiceCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotGlbOpenCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotGlbOrderCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotGlbPICreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotInvoiceCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotLCCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotLCCumInvoicesField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotLCInvoiceBalField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotLCOpenOrdersField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotLCUsedField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenInvoicesField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenInvoicesLCField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenLCField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenOrderLCField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenOrdersField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOpenPIField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotOrderCreditField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal TotPICreditField;
        [System.Runtime.Serialization.OptionalField()]
        private string TradingPartnerNameField;
        [System.Runtime.Serialization.OptionalField()]
        private string UPSQVEmailTypeField;
        [System.Runtime.Serialization.OptionalField()]
        private string UPSQVMemoField;
        [System.Runtime.Serialization.OptionalField()]
        private string UPSQVShipFromNameField;
        [System.Runtime.Serialization.OptionalField()]
        private bool UPSQuantumViewField;
        [System.Runtime.Serialization.OptionalField()]
        private decimal UndersPctField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ValidPayerField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ValidShipToField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ValidSoldToField;
        [System.Runtime.Serialization.OptionalField()]
        private bool VariationsField;
        [System.Runtime.Serialization.OptionalField()]
        private string WIApplicationField;
        [System.Runtime.Serialization.OptionalField()]
        private string WICustomerField;
        [System.Runtime.Serialization.OptionalField()]
        private bool WIShippingCostsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool WebCustomerField;
        [System.Runtime.Serialization.OptionalField()]
        private string ZipField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AEPLOQType
        {
            get { return this.AEPLOQTypeField; }
            set { if (!object.ReferenceEquals(this.AEPLOQTypeField, value)) { this.AEPLOQTypeField = value; this.RaisePropertyChanged("AEPLOQType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ARInvoiceAdjITCode
        {
            get { return this.ARInvoiceAdjITCodeField; }
            set { if (!object.ReferenceEquals(this.ARInvoiceAdjITCodeField, value)) { this.ARInvoiceAdjITCodeField = value; this.RaisePropertyChanged("ARInvoiceAdjITCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ARInvoiceITCode
        {
            get { return this.ARInvoiceITCodeField; }
            set { if (!object.ReferenceEquals(this.ARInvoiceITCodeField, value)) { this.ARInvoiceITCodeField = value; this.RaisePropertyChanged("ARInvoiceITCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AcctRefNumber
        {
            get { return this.AcctRefNumberField; }
            set { if (!object.ReferenceEquals(this.AcctRefNumberField, value)) { this.AcctRefNumberField = value; this.RaisePropertyChanged("AcctRefNumber"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AcrossNatAcc
        {
            get { return this.AcrossNatAccField; }
            set { if (!this.AcrossNatAccField.Equals(value)) { this.AcrossNatAccField = value; this.RaisePropertyChanged("AcrossNatAcc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddlHdlgFlag
        {
            get { return this.AddlHdlgFlagField; }
            set { if (!this.AddlHdlgFlagField.Equals(value)) { this.AddlHdlgFlagField = value; this.RaisePropertyChanged("AddlHdlgFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddrList
        {
            get { return this.AddrListField; }
            set { if (!object.ReferenceEquals(this.AddrListField, value)) { this.AddrListField = value; this.RaisePropertyChanged("AddrList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address1
        {
            get { return this.Address1Field; }
            set { if (!object.ReferenceEquals(this.Address1Field, value)) { this.Address1Field = value; this.RaisePropertyChanged("Address1"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2
        {
            get { return this.Address2Field; }
            set { if (!object.ReferenceEquals(this.Address2Field, value)) { this.Address2Field = value; this.RaisePropertyChanged("Address2"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address3
        {
            get { return this.Address3Field; }
            set { if (!object.ReferenceEquals(this.Address3Field, value)) { this.Address3Field = value; this.RaisePropertyChanged("Address3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddressVal
        {
            get { return this.AddressValField; }
            set { if (!this.AddressValField.Equals(value)) { this.AddressValField = value; this.RaisePropertyChanged("AddressVal"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AllocPriorityCode
        {
            get { return this.AllocPriorityCodeField; }
            set { if (!object.ReferenceEquals(this.AllocPriorityCodeField, value)) { this.AllocPriorityCodeField = value; this.RaisePropertyChanged("AllocPriorityCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAltBillTo
        {
            get { return this.AllowAltBillToField; }
            set { if (!this.AllowAltBillToField.Equals(value)) { this.AllowAltBillToField = value; this.RaisePropertyChanged("AllowAltBillTo"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAsAltRemitTo
        {
            get { return this.AllowAsAltRemitToField; }
            set { if (!this.AllowAsAltRemitToField.Equals(value)) { this.AllowAsAltRemitToField = value; this.RaisePropertyChanged("AllowAsAltRemitTo"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowOTS
        {
            get { return this.AllowOTSField; }
            set { if (!this.AllowOTSField.Equals(value)) { this.AllowOTSField = value; this.RaisePropertyChanged("AllowOTS"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowShipTo3
        {
            get { return this.AllowShipTo3Field; }
            set { if (!this.AllowShipTo3Field.Equals(value)) { this.AllowShipTo3Field = value; this.RaisePropertyChanged("AllowShipTo3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyChrg
        {
            get { return this.ApplyChrgField; }
            set { if (!this.ApplyChrgField.Equals(value)) { this.ApplyChrgField = value; this.RaisePropertyChanged("ApplyChrg"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyHoldToOrders
        {
            get { return this.ApplyHoldToOrdersField; }
            set { if (!this.ApplyHoldToOrdersField.Equals(value)) { this.ApplyHoldToOrdersField = value; this.RaisePropertyChanged("ApplyHoldToOrders"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttrCodeList
        {
            get { return this.AttrCodeListField; }
            set { if (!object.ReferenceEquals(this.AttrCodeListField, value)) { this.AttrCodeListField = value; this.RaisePropertyChanged("AttrCodeList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddrList
        {
            get { return this.BTAddrListField; }
            set { if (!object.ReferenceEquals(this.BTAddrListField, value)) { this.BTAddrListField = value; this.RaisePropertyChanged("BTAddrList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress1
        {
            get { return this.BTAddress1Field; }
            set { if (!object.ReferenceEquals(this.BTAddress1Field, value)) { this.BTAddress1Field = value; this.RaisePropertyChanged("BTAddress1"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress2
        {
            get { return this.BTAddress2Field; }
            set { if (!object.ReferenceEquals(this.BTAddress2Field, value)) { this.BTAddress2Field = value; this.RaisePropertyChanged("BTAddress2"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress3
        {
            get { return this.BTAddress3Field; }
            set { if (!object.ReferenceEquals(this.BTAddress3Field, value)) { this.BTAddress3Field = value; this.RaisePropertyChanged("BTAddress3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCity
        {
            get { return this.BTCityField; }
            set { if (!object.ReferenceEquals(this.BTCityField, value)) { this.BTCityField = value; this.RaisePropertyChanged("BTCity"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCountry
        {
            get { return this.BTCountryField; }
            set { if (!object.ReferenceEquals(this.BTCountryField, value)) { this.BTCountryField = value; this.RaisePropertyChanged("BTCountry"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BTCountryNum
        {
            get { return this.BTCountryNumField; }
            set { if (!this.BTCountryNumField.Equals(value)) { this.BTCountryNumField = value; this.RaisePropertyChanged("BTCountryNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTFaxNum
        {
            get { return this.BTFaxNumField; }
            set { if (!object.ReferenceEquals(this.BTFaxNumField, value)) { this.BTFaxNumField = value; this.RaisePropertyChanged("BTFaxNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTFormatStr
        {
            get { return this.BTFormatStrField; }
            set { if (!object.ReferenceEquals(this.BTFormatStrField, value)) { this.BTFormatStrField = value; this.RaisePropertyChanged("BTFormatStr"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTLegalName
        {
            get { return this.BTLegalNameField; }
            set { if (!object.ReferenceEquals(this.BTLegalNameField, value)) { this.BTLegalNameField = value; this.RaisePropertyChanged("BTLegalName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTName
        {
            get { return this.BTNameField; }
            set { if (!object.ReferenceEquals(this.BTNameField, value)) { this.BTNameField = value; this.RaisePropertyChanged("BTName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTPhoneNum
        {
            get { return this.BTPhoneNumField; }
            set { if (!object.ReferenceEquals(this.BTPhoneNumField, value)) { this.BTPhoneNumField = value; this.RaisePropertyChanged("BTPhoneNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTState
        {
            get { return this.BTStateField; }
            set { if (!object.ReferenceEquals(this.BTStateField, value)) { this.BTStateField = value; this.RaisePropertyChanged("BTState"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BTZip
        {
            get { return this.BTZipField; }
            set { if (!object.ReferenceEquals(this.BTZipField, value)) { this.BTZipField = value; this.RaisePropertyChanged("BTZip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseCurrCode
        {
            get { return this.BaseCurrCodeField; }
            set { if (!object.ReferenceEquals(this.BaseCurrCodeField, value)) { this.BaseCurrCodeField = value; this.RaisePropertyChanged("BaseCurrCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BillDay
        {
            get { return this.BillDayField; }
            set { if (!this.BillDayField.Equals(value)) { this.BillDayField = value; this.RaisePropertyChanged("BillDay"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillDayDesc
        {
            get { return this.BillDayDescField; }
            set { if (!object.ReferenceEquals(this.BillDayDescField, value)) { this.BillDayDescField = value; this.RaisePropertyChanged("BillDayDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillFreqDescription
        {
            get { return this.BillFreqDescriptionField; }
            set { if (!object.ReferenceEquals(this.BillFreqDescriptionField, value)) { this.BillFreqDescriptionField = value; this.RaisePropertyChanged("BillFreqDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillFrequency
        {
            get { return this.BillFrequencyField; }
            set { if (!object.ReferenceEquals(this.BillFrequencyField, value)) { this.BillFrequencyField = value; this.RaisePropertyChanged("BillFrequency"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag
        {
            get { return this.BitFlagField; }
            set { if (!this.BitFlagField.Equals(value)) { this.BitFlagField = value; this.RaisePropertyChanged("BitFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BorderCrossing
        {
            get { return this.BorderCrossingField; }
            set { if (!object.ReferenceEquals(this.BorderCrossingField, value)) { this.BorderCrossingField = value; this.RaisePropertyChanged("BorderCrossing"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessCust
        {
            get { return this.BusinessCustField; }
            set { if (!object.ReferenceEquals(this.BusinessCustField, value)) { this.BusinessCustField = value; this.RaisePropertyChanged("BusinessCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COASegReferences
        {
            get { return this.COASegReferencesField; }
            set { if (!object.ReferenceEquals(this.COASegReferencesField, value)) { this.COASegReferencesField = value; this.RaisePropertyChanged("COASegReferences"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool COD
        {
            get { return this.CODField; }
            set { if (!this.CODField.Equals(value)) { this.CODField = value; this.RaisePropertyChanged("COD"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CODAmount
        {
            get { return this.CODAmountField; }
            set { if (!this.CODAmountField.Equals(value)) { this.CODAmountField = value; this.RaisePropertyChanged("CODAmount"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CODCheck
        {
            get { return this.CODCheckField; }
            set { if (!this.CODCheckField.Equals(value)) { this.CODCheckField = value; this.RaisePropertyChanged("CODCheck"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CODFreight
        {
            get { return this.CODFreightField; }
            set { if (!this.CODFreightField.Equals(value)) { this.CODFreightField = value; this.RaisePropertyChanged("CODFreight"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSR
        {
            get { return this.CSRField; }
            set { if (!object.ReferenceEquals(this.CSRField, value)) { this.CSRField = value; this.RaisePropertyChanged("CSR"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSTNumber
        {
            get { return this.CSTNumberField; }
            set { if (!object.ReferenceEquals(this.CSTNumberField, value)) { this.CSTNumberField = value; this.RaisePropertyChanged("CSTNumber"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CertOfOrigin
        {
            get { return this.CertOfOriginField; }
            set { if (!this.CertOfOriginField.Equals(value)) { this.CertOfOriginField = value; this.RaisePropertyChanged("CertOfOrigin"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? ChangeDate
        {
            get { return this.ChangeDateField; }
            set { if (!this.ChangeDateField.Equals(value)) { this.ChangeDateField = value; this.RaisePropertyChanged("ChangeDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangeTime
        {
            get { return this.ChangeTimeField; }
            set { if (!this.ChangeTimeField.Equals(value)) { this.ChangeTimeField = value; this.RaisePropertyChanged("ChangeTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangedBy
        {
            get { return this.ChangedByField; }
            set { if (!object.ReferenceEquals(this.ChangedByField, value)) { this.ChangedByField = value; this.RaisePropertyChanged("ChangedBy"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeCode
        {
            get { return this.ChargeCodeField; }
            set { if (!object.ReferenceEquals(this.ChargeCodeField, value)) { this.ChargeCodeField = value; this.RaisePropertyChanged("ChargeCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeCodeDesc
        {
            get { return this.ChargeCodeDescField; }
            set { if (!object.ReferenceEquals(this.ChargeCodeDescField, value)) { this.ChargeCodeDescField = value; this.RaisePropertyChanged("ChargeCodeDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckConfirmCapPromise
        {
            get { return this.CheckConfirmCapPromiseField; }
            set { if (!this.CheckConfirmCapPromiseField.Equals(value)) { this.CheckConfirmCapPromiseField = value; this.RaisePropertyChanged("CheckConfirmCapPromise"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckDateCapPromise
        {
            get { return this.CheckDateCapPromiseField; }
            set { if (!this.CheckDateCapPromiseField.Equals(value)) { this.CheckDateCapPromiseField = value; this.RaisePropertyChanged("CheckDateCapPromise"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckDuplicatePO
        {
            get { return this.CheckDuplicatePOField; }
            set { if (!this.CheckDuplicatePOField.Equals(value)) { this.CheckDuplicatePOField = value; this.RaisePropertyChanged("CheckDuplicatePO"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckUpdateCapPromise
        {
            get { return this.CheckUpdateCapPromiseField; }
            set { if (!this.CheckUpdateCapPromiseField.Equals(value)) { this.CheckUpdateCapPromiseField = value; this.RaisePropertyChanged("CheckUpdateCapPromise"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChrgAmount
        {
            get { return this.ChrgAmountField; }
            set { if (!this.ChrgAmountField.Equals(value)) { this.ChrgAmountField = value; this.RaisePropertyChanged("ChrgAmount"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City
        {
            get { return this.CityField; }
            set { if (!object.ReferenceEquals(this.CityField, value)) { this.CityField = value; this.RaisePropertyChanged("City"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Collections
        {
            get { return this.CollectionsField; }
            set { if (!this.CollectionsField.Equals(value)) { this.CollectionsField = value; this.RaisePropertyChanged("Collections"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CollectionsDate
        {
            get { return this.CollectionsDateField; }
            set { if (!this.CollectionsDateField.Equals(value)) { this.CollectionsDateField = value; this.RaisePropertyChanged("CollectionsDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment
        {
            get { return this.CommentField; }
            set { if (!object.ReferenceEquals(this.CommentField, value)) { this.CommentField = value; this.RaisePropertyChanged("Comment"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommercialInvoice
        {
            get { return this.CommercialInvoiceField; }
            set { if (!this.CommercialInvoiceField.Equals(value)) { this.CommercialInvoiceField = value; this.RaisePropertyChanged("CommercialInvoice"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Company
        {
            get { return this.CompanyField; }
            set { if (!object.ReferenceEquals(this.CompanyField, value)) { this.CompanyField = value; this.RaisePropertyChanged("Company"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConsolidateSO
        {
            get { return this.ConsolidateSOField; }
            set { if (!this.ConsolidateSOField.Equals(value)) { this.ConsolidateSOField = value; this.RaisePropertyChanged("ConsolidateSO"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ContBillDay
        {
            get { return this.ContBillDayField; }
            set { if (!this.ContBillDayField.Equals(value)) { this.ContBillDayField = value; this.RaisePropertyChanged("ContBillDay"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country
        {
            get { return this.CountryField; }
            set { if (!object.ReferenceEquals(this.CountryField, value)) { this.CountryField = value; this.RaisePropertyChanged("Country"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryNum
        {
            get { return this.CountryNumField; }
            set { if (!this.CountryNumField.Equals(value)) { this.CountryNumField = value; this.RaisePropertyChanged("CountryNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCardOrder
        {
            get { return this.CreditCardOrderField; }
            set { if (!this.CreditCardOrderField.Equals(value)) { this.CreditCardOrderField = value; this.RaisePropertyChanged("CreditCardOrder"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CreditClearDate
        {
            get { return this.CreditClearDateField; }
            set { if (!this.CreditClearDateField.Equals(value)) { this.CreditClearDateField = value; this.RaisePropertyChanged("CreditClearDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditClearTime
        {
            get { return this.CreditClearTimeField; }
            set { if (!object.ReferenceEquals(this.CreditClearTimeField, value)) { this.CreditClearTimeField = value; this.RaisePropertyChanged("CreditClearTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditClearUserID
        {
            get { return this.CreditClearUserIDField; }
            set { if (!object.ReferenceEquals(this.CreditClearUserIDField, value)) { this.CreditClearUserIDField = value; this.RaisePropertyChanged("CreditClearUserID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditHold
        {
            get { return this.CreditHoldField; }
            set { if (!this.CreditHoldField.Equals(value)) { this.CreditHoldField = value; this.RaisePropertyChanged("CreditHold"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CreditHoldDate
        {
            get { return this.CreditHoldDateField; }
            set { if (!this.CreditHoldDateField.Equals(value)) { this.CreditHoldDateField = value; this.RaisePropertyChanged("CreditHoldDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditHoldSource
        {
            get { return this.CreditHoldSourceField; }
            set { if (!object.ReferenceEquals(this.CreditHoldSourceField, value)) { this.CreditHoldSourceField = value; this.RaisePropertyChanged("CreditHoldSource"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditIncludeOrders
        {
            get { return this.CreditIncludeOrdersField; }
            set { if (!this.CreditIncludeOrdersField.Equals(value)) { this.CreditIncludeOrdersField = value; this.RaisePropertyChanged("CreditIncludeOrders"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditIncludePI
        {
            get { return this.CreditIncludePIField; }
            set { if (!this.CreditIncludePIField.Equals(value)) { this.CreditIncludePIField = value; this.RaisePropertyChanged("CreditIncludePI"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditLimit
        {
            get { return this.CreditLimitField; }
            set { if (!this.CreditLimitField.Equals(value)) { this.CreditLimitField = value; this.RaisePropertyChanged("CreditLimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditMemoITCode
        {
            get { return this.CreditMemoITCodeField; }
            set { if (!object.ReferenceEquals(this.CreditMemoITCodeField, value)) { this.CreditMemoITCodeField = value; this.RaisePropertyChanged("CreditMemoITCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? CreditReviewDate
        {
            get { return this.CreditReviewDateField; }
            set { if (!this.CreditReviewDateField.Equals(value)) { this.CreditReviewDateField = value; this.RaisePropertyChanged("CreditReviewDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode
        {
            get { return this.CurrencyCodeField; }
            set { if (!object.ReferenceEquals(this.CurrencyCodeField, value)) { this.CurrencyCodeField = value; this.RaisePropertyChanged("CurrencyCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCurrDesc
        {
            get { return this.CurrencyCurrDescField; }
            set { if (!object.ReferenceEquals(this.CurrencyCurrDescField, value)) { this.CurrencyCurrDescField = value; this.RaisePropertyChanged("CurrencyCurrDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCurrName
        {
            get { return this.CurrencyCurrNameField; }
            set { if (!object.ReferenceEquals(this.CurrencyCurrNameField, value)) { this.CurrencyCurrNameField = value; this.RaisePropertyChanged("CurrencyCurrName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCurrSymbol
        {
            get { return this.CurrencyCurrSymbolField; }
            set { if (!object.ReferenceEquals(this.CurrencyCurrSymbolField, value)) { this.CurrencyCurrSymbolField = value; this.RaisePropertyChanged("CurrencyCurrSymbol"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCurrencyID
        {
            get { return this.CurrencyCurrencyIDField; }
            set { if (!object.ReferenceEquals(this.CurrencyCurrencyIDField, value)) { this.CurrencyCurrencyIDField = value; this.RaisePropertyChanged("CurrencyCurrencyID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyDocumentDesc
        {
            get { return this.CurrencyDocumentDescField; }
            set { if (!object.ReferenceEquals(this.CurrencyDocumentDescField, value)) { this.CurrencyDocumentDescField = value; this.RaisePropertyChanged("CurrencyDocumentDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustGrupGroupDesc
        {
            get { return this.CustGrupGroupDescField; }
            set { if (!object.ReferenceEquals(this.CustGrupGroupDescField, value)) { this.CustGrupGroupDescField = value; this.RaisePropertyChanged("CustGrupGroupDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustID
        {
            get { return this.CustIDField; }
            set { if (!object.ReferenceEquals(this.CustIDField, value)) { this.CustIDField = value; this.RaisePropertyChanged("CustID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum
        {
            get { return this.CustNumField; }
            set { if (!this.CustNumField.Equals(value)) { this.CustNumField = value; this.RaisePropertyChanged("CustNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CustPILimit
        {
            get { return this.CustPILimitField; }
            set { if (!this.CustPILimitField.Equals(value)) { this.CustPILimitField = value; this.RaisePropertyChanged("CustPILimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustPartOpts
        {
            get { return this.CustPartOptsField; }
            set { if (!object.ReferenceEquals(this.CustPartOptsField, value)) { this.CustPartOptsField = value; this.RaisePropertyChanged("CustPartOpts"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustPricingSchema
        {
            get { return this.CustPricingSchemaField; }
            set { if (!object.ReferenceEquals(this.CustPricingSchemaField, value)) { this.CustPricingSchemaField = value; this.RaisePropertyChanged("CustPricingSchema"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustTypeDescription
        {
            get { return this.CustTypeDescriptionField; }
            set { if (!object.ReferenceEquals(this.CustTypeDescriptionField, value)) { this.CustTypeDescriptionField = value; this.RaisePropertyChanged("CustTypeDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustURL
        {
            get { return this.CustURLField; }
            set { if (!object.ReferenceEquals(this.CustURLField, value)) { this.CustURLField = value; this.RaisePropertyChanged("CustURL"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerType
        {
            get { return this.CustomerTypeField; }
            set { if (!object.ReferenceEquals(this.CustomerTypeField, value)) { this.CustomerTypeField = value; this.RaisePropertyChanged("CustomerType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeclaredAmt
        {
            get { return this.DeclaredAmtField; }
            set { if (!this.DeclaredAmtField.Equals(value)) { this.DeclaredAmtField = value; this.RaisePropertyChanged("DeclaredAmt"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeclaredIns
        {
            get { return this.DeclaredInsField; }
            set { if (!this.DeclaredInsField.Equals(value)) { this.DeclaredInsField = value; this.RaisePropertyChanged("DeclaredIns"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFOB
        {
            get { return this.DefaultFOBField; }
            set { if (!object.ReferenceEquals(this.DefaultFOBField, value)) { this.DefaultFOBField = value; this.RaisePropertyChanged("DefaultFOB"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultInvoicestyle
        {
            get { return this.DefaultInvoicestyleField; }
            set { if (!object.ReferenceEquals(this.DefaultInvoicestyleField, value)) { this.DefaultInvoicestyleField = value; this.RaisePropertyChanged("DefaultInvoicestyle"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultLOQstyle
        {
            get { return this.DefaultLOQstyleField; }
            set { if (!object.ReferenceEquals(this.DefaultLOQstyleField, value)) { this.DefaultLOQstyleField = value; this.RaisePropertyChanged("DefaultLOQstyle"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultOrderAcknowledgement
        {
            get { return this.DefaultOrderAcknowledgementField; }
            set { if (!object.ReferenceEquals(this.DefaultOrderAcknowledgementField, value)) { this.DefaultOrderAcknowledgementField = value; this.RaisePropertyChanged("DefaultOrderAcknowledgement"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultOversPricing
        {
            get { return this.DefaultOversPricingField; }
            set { if (!object.ReferenceEquals(this.DefaultOversPricingField, value)) { this.DefaultOversPricingField = value; this.RaisePropertyChanged("DefaultOversPricing"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultPackSlip
        {
            get { return this.DefaultPackSlipField; }
            set { if (!object.ReferenceEquals(this.DefaultPackSlipField, value)) { this.DefaultPackSlipField = value; this.RaisePropertyChanged("DefaultPackSlip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeferredRev
        {
            get { return this.DeferredRevField; }
            set { if (!this.DeferredRevField.Equals(value)) { this.DeferredRevField = value; this.RaisePropertyChanged("DeferredRev"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryConf
        {
            get { return this.DeliveryConfField; }
            set { if (!this.DeliveryConfField.Equals(value)) { this.DeliveryConfField = value; this.RaisePropertyChanged("DeliveryConf"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryType
        {
            get { return this.DeliveryTypeField; }
            set { if (!object.ReferenceEquals(this.DeliveryTypeField, value)) { this.DeliveryTypeField = value; this.RaisePropertyChanged("DeliveryType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryTypeDescription
        {
            get { return this.DeliveryTypeDescriptionField; }
            set { if (!object.ReferenceEquals(this.DeliveryTypeDescriptionField, value)) { this.DeliveryTypeDescriptionField = value; this.RaisePropertyChanged("DeliveryTypeDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandAddAction
        {
            get { return this.DemandAddActionField; }
            set { if (!object.ReferenceEquals(this.DemandAddActionField, value)) { this.DemandAddActionField = value; this.RaisePropertyChanged("DemandAddAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandAddLeadTime
        {
            get { return this.DemandAddLeadTimeField; }
            set { if (!this.DemandAddLeadTimeField.Equals(value)) { this.DemandAddLeadTimeField = value; this.RaisePropertyChanged("DemandAddLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCancelAction
        {
            get { return this.DemandCancelActionField; }
            set { if (!object.ReferenceEquals(this.DemandCancelActionField, value)) { this.DemandCancelActionField = value; this.RaisePropertyChanged("DemandCancelAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandCancelLeadTime
        {
            get { return this.DemandCancelLeadTimeField; }
            set { if (!this.DemandCancelLeadTimeField.Equals(value)) { this.DemandCancelLeadTimeField = value; this.RaisePropertyChanged("DemandCancelLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseAction
        {
            get { return this.DemandCapPromiseActionField; }
            set { if (!object.ReferenceEquals(this.DemandCapPromiseActionField, value)) { this.DemandCapPromiseActionField = value; this.RaisePropertyChanged("DemandCapPromiseAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseDate
        {
            get { return this.DemandCapPromiseDateField; }
            set { if (!object.ReferenceEquals(this.DemandCapPromiseDateField, value)) { this.DemandCapPromiseDateField = value; this.RaisePropertyChanged("DemandCapPromiseDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseUpdate
        {
            get { return this.DemandCapPromiseUpdateField; }
            set { if (!object.ReferenceEquals(this.DemandCapPromiseUpdateField, value)) { this.DemandCapPromiseUpdateField = value; this.RaisePropertyChanged("DemandCapPromiseUpdate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandChangeAction
        {
            get { return this.DemandChangeActionField; }
            set { if (!object.ReferenceEquals(this.DemandChangeActionField, value)) { this.DemandChangeActionField = value; this.RaisePropertyChanged("DemandChangeAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandChangeDateAction
        {
            get { return this.DemandChangeDateActionField; }
            set { if (!object.ReferenceEquals(this.DemandChangeDateActionField, value)) { this.DemandChangeDateActionField = value; this.RaisePropertyChanged("DemandChangeDateAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandChangeDateLeadTime
        {
            get { return this.DemandChangeDateLeadTimeField; }
            set { if (!this.DemandChangeDateLeadTimeField.Equals(value)) { this.DemandChangeDateLeadTimeField = value; this.RaisePropertyChanged("DemandChangeDateLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandChangeLeadTime
        {
            get { return this.DemandChangeLeadTimeField; }
            set { if (!this.DemandChangeLeadTimeField.Equals(value)) { this.DemandChangeLeadTimeField = value; this.RaisePropertyChanged("DemandChangeLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckCUMM
        {
            get { return this.DemandCheckCUMMField; }
            set { if (!this.DemandCheckCUMMField.Equals(value)) { this.DemandCheckCUMMField = value; this.RaisePropertyChanged("DemandCheckCUMM"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckCUMMAction
        {
            get { return this.DemandCheckCUMMActionField; }
            set { if (!object.ReferenceEquals(this.DemandCheckCUMMActionField, value)) { this.DemandCheckCUMMActionField = value; this.RaisePropertyChanged("DemandCheckCUMMAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckCfgAction
        {
            get { return this.DemandCheckCfgActionField; }
            set { if (!object.ReferenceEquals(this.DemandCheckCfgActionField, value)) { this.DemandCheckCfgActionField = value; this.RaisePropertyChanged("DemandCheckCfgAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckConfig
        {
            get { return this.DemandCheckConfigField; }
            set { if (!this.DemandCheckConfigField.Equals(value)) { this.DemandCheckConfigField = value; this.RaisePropertyChanged("DemandCheckConfig"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckForPart
        {
            get { return this.DemandCheckForPartField; }
            set { if (!this.DemandCheckForPartField.Equals(value)) { this.DemandCheckForPartField = value; this.RaisePropertyChanged("DemandCheckForPart"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckForPartAction
        {
            get { return this.DemandCheckForPartActionField; }
            set { if (!object.ReferenceEquals(this.DemandCheckForPartActionField, value)) { this.DemandCheckForPartActionField = value; this.RaisePropertyChanged("DemandCheckForPartAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckForRev
        {
            get { return this.DemandCheckForRevField; }
            set { if (!this.DemandCheckForRevField.Equals(value)) { this.DemandCheckForRevField = value; this.RaisePropertyChanged("DemandCheckForRev"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckForRevAction
        {
            get { return this.DemandCheckForRevActionField; }
            set { if (!object.ReferenceEquals(this.DemandCheckForRevActionField, value)) { this.DemandCheckForRevActionField = value; this.RaisePropertyChanged("DemandCheckForRevAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCloseNoMatch
        {
            get { return this.DemandCloseNoMatchField; }
            set { if (!this.DemandCloseNoMatchField.Equals(value)) { this.DemandCloseNoMatchField = value; this.RaisePropertyChanged("DemandCloseNoMatch"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCloseRejSkd
        {
            get { return this.DemandCloseRejSkdField; }
            set { if (!this.DemandCloseRejSkdField.Equals(value)) { this.DemandCloseRejSkdField = value; this.RaisePropertyChanged("DemandCloseRejSkd"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandDateType
        {
            get { return this.DemandDateTypeField; }
            set { if (!object.ReferenceEquals(this.DemandDateTypeField, value)) { this.DemandDateTypeField = value; this.RaisePropertyChanged("DemandDateType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandDeliveryDays
        {
            get { return this.DemandDeliveryDaysField; }
            set { if (!this.DemandDeliveryDaysField.Equals(value)) { this.DemandDeliveryDaysField = value; this.RaisePropertyChanged("DemandDeliveryDays"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandNewLineAction
        {
            get { return this.DemandNewLineActionField; }
            set { if (!object.ReferenceEquals(this.DemandNewLineActionField, value)) { this.DemandNewLineActionField = value; this.RaisePropertyChanged("DemandNewLineAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandNewLineLeadTime
        {
            get { return this.DemandNewLineLeadTimeField; }
            set { if (!this.DemandNewLineLeadTimeField.Equals(value)) { this.DemandNewLineLeadTimeField = value; this.RaisePropertyChanged("DemandNewLineLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandPricing
        {
            get { return this.DemandPricingField; }
            set { if (!object.ReferenceEquals(this.DemandPricingField, value)) { this.DemandPricingField = value; this.RaisePropertyChanged("DemandPricing"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandQtyChangeAction
        {
            get { return this.DemandQtyChangeActionField; }
            set { if (!object.ReferenceEquals(this.DemandQtyChangeActionField, value)) { this.DemandQtyChangeActionField = value; this.RaisePropertyChanged("DemandQtyChangeAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandQtyChangeLeadTime
        {
            get { return this.DemandQtyChangeLeadTimeField; }
            set { if (!this.DemandQtyChangeLeadTimeField.Equals(value)) { this.DemandQtyChangeLeadTimeField = value; this.RaisePropertyChanged("DemandQtyChangeLeadTime"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandSplitSched
        {
            get { return this.DemandSplitSchedField; }
            set { if (!this.DemandSplitSchedField.Equals(value)) { this.DemandSplitSchedField = value; this.RaisePropertyChanged("DemandSplitSched"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandUnitPriceDiff
        {
            get { return this.DemandUnitPriceDiffField; }
            set { if (!this.DemandUnitPriceDiffField.Equals(value)) { this.DemandUnitPriceDiffField = value; this.RaisePropertyChanged("DemandUnitPriceDiff"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandUnitPriceDiffAction
        {
            get { return this.DemandUnitPriceDiffActionField; }
            set { if (!object.ReferenceEquals(this.DemandUnitPriceDiffActionField, value)) { this.DemandUnitPriceDiffActionField = value; this.RaisePropertyChanged("DemandUnitPriceDiffAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DirectDebiting
        {
            get { return this.DirectDebitingField; }
            set { if (!this.DirectDebitingField.Equals(value)) { this.DirectDebitingField = value; this.RaisePropertyChanged("DirectDebiting"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiscQualDescription
        {
            get { return this.DiscQualDescriptionField; }
            set { if (!object.ReferenceEquals(this.DiscQualDescriptionField, value)) { this.DiscQualDescriptionField = value; this.RaisePropertyChanged("DiscQualDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscountPercent
        {
            get { return this.DiscountPercentField; }
            set { if (!this.DiscountPercentField.Equals(value)) { this.DiscountPercentField = value; this.RaisePropertyChanged("DiscountPercent"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiscountQualifier
        {
            get { return this.DiscountQualifierField; }
            set { if (!object.ReferenceEquals(this.DiscountQualifierField, value)) { this.DiscountQualifierField = value; this.RaisePropertyChanged("DiscountQualifier"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DmdCheckPartialShip
        {
            get { return this.DmdCheckPartialShipField; }
            set { if (!this.DmdCheckPartialShipField.Equals(value)) { this.DmdCheckPartialShipField = value; this.RaisePropertyChanged("DmdCheckPartialShip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DmdCheckShipAction
        {
            get { return this.DmdCheckShipActionField; }
            set { if (!object.ReferenceEquals(this.DmdCheckShipActionField, value)) { this.DmdCheckShipActionField = value; this.RaisePropertyChanged("DmdCheckShipAction"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocGlobalCreditLimit
        {
            get { return this.DocGlobalCreditLimitField; }
            set { if (!this.DocGlobalCreditLimitField.Equals(value)) { this.DocGlobalCreditLimitField = value; this.RaisePropertyChanged("DocGlobalCreditLimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocGlobalPILimit
        {
            get { return this.DocGlobalPILimitField; }
            set { if (!this.DocGlobalPILimitField.Equals(value)) { this.DocGlobalPILimitField = value; this.RaisePropertyChanged("DocGlobalPILimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DocOnly
        {
            get { return this.DocOnlyField; }
            set { if (!this.DocOnlyField.Equals(value)) { this.DocOnlyField = value; this.RaisePropertyChanged("DocOnly"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspBTFormatStr
        {
            get { return this.DspBTFormatStrField; }
            set { if (!object.ReferenceEquals(this.DspBTFormatStrField, value)) { this.DspBTFormatStrField = value; this.RaisePropertyChanged("DspBTFormatStr"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspFormatStr
        {
            get { return this.DspFormatStrField; }
            set { if (!object.ReferenceEquals(this.DspFormatStrField, value)) { this.DspFormatStrField = value; this.RaisePropertyChanged("DspFormatStr"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspRlsClass
        {
            get { return this.DspRlsClassField; }
            set { if (!object.ReferenceEquals(this.DspRlsClassField, value)) { this.DspRlsClassField = value; this.RaisePropertyChanged("DspRlsClass"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DueDateCriteria
        {
            get { return this.DueDateCriteriaField; }
            set { if (!object.ReferenceEquals(this.DueDateCriteriaField, value)) { this.DueDateCriteriaField = value; this.RaisePropertyChanged("DueDateCriteria"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EAddress
        {
            get { return this.EAddressField; }
            set { if (!object.ReferenceEquals(this.EAddressField, value)) { this.EAddressField = value; this.RaisePropertyChanged("EAddress"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EDICode
        {
            get { return this.EDICodeField; }
            set { if (!object.ReferenceEquals(this.EDICodeField, value)) { this.EDICodeField = value; this.RaisePropertyChanged("EDICode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EInvoice
        {
            get { return this.EInvoiceField; }
            set { if (!this.EInvoiceField.Equals(value)) { this.EInvoiceField = value; this.RaisePropertyChanged("EInvoice"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMailAddress
        {
            get { return this.EMailAddressField; }
            set { if (!object.ReferenceEquals(this.EMailAddressField, value)) { this.EMailAddressField = value; this.RaisePropertyChanged("EMailAddress"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ERSOrder
        {
            get { return this.ERSOrderField; }
            set { if (!this.ERSOrderField.Equals(value)) { this.ERSOrderField = value; this.RaisePropertyChanged("ERSOrder"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ETCAddrChg
        {
            get { return this.ETCAddrChgField; }
            set { if (!this.ETCAddrChgField.Equals(value)) { this.ETCAddrChgField = value; this.RaisePropertyChanged("ETCAddrChg"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EarlyBuffer
        {
            get { return this.EarlyBufferField; }
            set { if (!this.EarlyBufferField.Equals(value)) { this.EarlyBufferField = value; this.RaisePropertyChanged("EarlyBuffer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableGlobalCust
        {
            get { return this.EnableGlobalCustField; }
            set { if (!this.EnableGlobalCustField.Equals(value)) { this.EnableGlobalCustField = value; this.RaisePropertyChanged("EnableGlobalCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableGlobalLock
        {
            get { return this.EnableGlobalLockField; }
            set { if (!this.EnableGlobalLockField.Equals(value)) { this.EnableGlobalLockField = value; this.RaisePropertyChanged("EnableGlobalLock"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUseCode
        {
            get { return this.EntityUseCodeField; }
            set { if (!object.ReferenceEquals(this.EntityUseCodeField, value)) { this.EntityUseCodeField = value; this.RaisePropertyChanged("EntityUseCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? EstDate
        {
            get { return this.EstDateField; }
            set { if (!this.EstDateField.Equals(value)) { this.EstDateField = value; this.RaisePropertyChanged("EstDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcFromVal
        {
            get { return this.ExcFromValField; }
            set { if (!this.ExcFromValField.Equals(value)) { this.ExcFromValField = value; this.RaisePropertyChanged("ExcFromVal"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExtCoExist
        {
            get { return this.ExtCoExistField; }
            set { if (!this.ExtCoExistField.Equals(value)) { this.ExtCoExistField = value; this.RaisePropertyChanged("ExtCoExist"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtID
        {
            get { return this.ExtIDField; }
            set { if (!object.ReferenceEquals(this.ExtIDField, value)) { this.ExtIDField = value; this.RaisePropertyChanged("ExtID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExternalDeliveryNote
        {
            get { return this.ExternalDeliveryNoteField; }
            set { if (!this.ExternalDeliveryNoteField.Equals(value)) { this.ExternalDeliveryNoteField = value; this.RaisePropertyChanged("ExternalDeliveryNote"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalID
        {
            get { return this.ExternalIDField; }
            set { if (!object.ReferenceEquals(this.ExternalIDField, value)) { this.ExternalIDField = value; this.RaisePropertyChanged("ExternalID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress1
        {
            get { return this.FFAddress1Field; }
            set { if (!object.ReferenceEquals(this.FFAddress1Field, value)) { this.FFAddress1Field = value; this.RaisePropertyChanged("FFAddress1"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress2
        {
            get { return this.FFAddress2Field; }
            set { if (!object.ReferenceEquals(this.FFAddress2Field, value)) { this.FFAddress2Field = value; this.RaisePropertyChanged("FFAddress2"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress3
        {
            get { return this.FFAddress3Field; }
            set { if (!object.ReferenceEquals(this.FFAddress3Field, value)) { this.FFAddress3Field = value; this.RaisePropertyChanged("FFAddress3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCity
        {
            get { return this.FFCityField; }
            set { if (!object.ReferenceEquals(this.FFCityField, value)) { this.FFCityField = value; this.RaisePropertyChanged("FFCity"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCompName
        {
            get { return this.FFCompNameField; }
            set { if (!object.ReferenceEquals(this.FFCompNameField, value)) { this.FFCompNameField = value; this.RaisePropertyChanged("FFCompName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFContact
        {
            get { return this.FFContactField; }
            set { if (!object.ReferenceEquals(this.FFContactField, value)) { this.FFContactField = value; this.RaisePropertyChanged("FFContact"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCountry
        {
            get { return this.FFCountryField; }
            set { if (!object.ReferenceEquals(this.FFCountryField, value)) { this.FFCountryField = value; this.RaisePropertyChanged("FFCountry"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FFCountryNum
        {
            get { return this.FFCountryNumField; }
            set { if (!this.FFCountryNumField.Equals(value)) { this.FFCountryNumField = value; this.RaisePropertyChanged("FFCountryNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFID
        {
            get { return this.FFIDField; }
            set { if (!object.ReferenceEquals(this.FFIDField, value)) { this.FFIDField = value; this.RaisePropertyChanged("FFID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFPhoneNum
        {
            get { return this.FFPhoneNumField; }
            set { if (!object.ReferenceEquals(this.FFPhoneNumField, value)) { this.FFPhoneNumField = value; this.RaisePropertyChanged("FFPhoneNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFState
        {
            get { return this.FFStateField; }
            set { if (!object.ReferenceEquals(this.FFStateField, value)) { this.FFStateField = value; this.RaisePropertyChanged("FFState"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FFZip
        {
            get { return this.FFZipField; }
            set { if (!object.ReferenceEquals(this.FFZipField, value)) { this.FFZipField = value; this.RaisePropertyChanged("FFZip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FOBDescription
        {
            get { return this.FOBDescriptionField; }
            set { if (!object.ReferenceEquals(this.FOBDescriptionField, value)) { this.FOBDescriptionField = value; this.RaisePropertyChanged("FOBDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaxNum
        {
            get { return this.FaxNumField; }
            set { if (!object.ReferenceEquals(this.FaxNumField, value)) { this.FaxNumField = value; this.RaisePropertyChanged("FaxNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FederalID
        {
            get { return this.FederalIDField; }
            set { if (!object.ReferenceEquals(this.FederalIDField, value)) { this.FederalIDField = value; this.RaisePropertyChanged("FederalID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FinCharges
        {
            get { return this.FinChargesField; }
            set { if (!this.FinChargesField.Equals(value)) { this.FinChargesField = value; this.RaisePropertyChanged("FinCharges"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FormatStr
        {
            get { return this.FormatStrField; }
            set { if (!object.ReferenceEquals(this.FormatStrField, value)) { this.FormatStrField = value; this.RaisePropertyChanged("FormatStr"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdGlbOrdCredit
        {
            get { return this.FxdGlbOrdCreditField; }
            set { if (!this.FxdGlbOrdCreditField.Equals(value)) { this.FxdGlbOrdCreditField = value; this.RaisePropertyChanged("FxdGlbOrdCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdGlbPICredit
        {
            get { return this.FxdGlbPICreditField; }
            set { if (!this.FxdGlbPICreditField.Equals(value)) { this.FxdGlbPICreditField = value; this.RaisePropertyChanged("FxdGlbPICredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdOrderCredit
        {
            get { return this.FxdOrderCreditField; }
            set { if (!this.FxdOrderCreditField.Equals(value)) { this.FxdOrderCreditField = value; this.RaisePropertyChanged("FxdOrderCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdPICredit
        {
            get { return this.FxdPICreditField; }
            set { if (!this.FxdPICreditField.Equals(value)) { this.FxdPICreditField = value; this.RaisePropertyChanged("FxdPICredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdTotOrders
        {
            get { return this.FxdTotOrdersField; }
            set { if (!this.FxdTotOrdersField.Equals(value)) { this.FxdTotOrdersField = value; this.RaisePropertyChanged("FxdTotOrders"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal FxdTotPI
        {
            get { return this.FxdTotPIField; }
            set { if (!this.FxdTotPIField.Equals(value)) { this.FxdTotPIField = value; this.RaisePropertyChanged("FxdTotPI"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbFlag
        {
            get { return this.GlbFlagField; }
            set { if (!this.GlbFlagField.Equals(value)) { this.GlbFlagField = value; this.RaisePropertyChanged("GlbFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlbLink
        {
            get { return this.GlbLinkField; }
            set { if (!object.ReferenceEquals(this.GlbLinkField, value)) { this.GlbLinkField = value; this.RaisePropertyChanged("GlbLink"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAChildCrdAvail
        {
            get { return this.GlbNAChildCrdAvailField; }
            set { if (!this.GlbNAChildCrdAvailField.Equals(value)) { this.GlbNAChildCrdAvailField = value; this.RaisePropertyChanged("GlbNAChildCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbNACreditIsShare
        {
            get { return this.GlbNACreditIsShareField; }
            set { if (!this.GlbNACreditIsShareField.Equals(value)) { this.GlbNACreditIsShareField = value; this.RaisePropertyChanged("GlbNACreditIsShare"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNACreditSharedPrc
        {
            get { return this.GlbNACreditSharedPrcField; }
            set { if (!this.GlbNACreditSharedPrcField.Equals(value)) { this.GlbNACreditSharedPrcField = value; this.RaisePropertyChanged("GlbNACreditSharedPrc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAOwnCreditAvail
        {
            get { return this.GlbNAOwnCreditAvailField; }
            set { if (!this.GlbNAOwnCreditAvailField.Equals(value)) { this.GlbNAOwnCreditAvailField = value; this.RaisePropertyChanged("GlbNAOwnCreditAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAOwnCreditUsedDsp
        {
            get { return this.GlbNAOwnCreditUsedDspField; }
            set { if (!this.GlbNAOwnCreditUsedDspField.Equals(value)) { this.GlbNAOwnCreditUsedDspField = value; this.RaisePropertyChanged("GlbNAOwnCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentCrdAvail
        {
            get { return this.GlbNAParentCrdAvailField; }
            set { if (!this.GlbNAParentCrdAvailField.Equals(value)) { this.GlbNAParentCrdAvailField = value; this.RaisePropertyChanged("GlbNAParentCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbNAParentCreditIsUsed
        {
            get { return this.GlbNAParentCreditIsUsedField; }
            set { if (!this.GlbNAParentCreditIsUsedField.Equals(value)) { this.GlbNAParentCreditIsUsedField = value; this.RaisePropertyChanged("GlbNAParentCreditIsUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentCreditPrc
        {
            get { return this.GlbNAParentCreditPrcField; }
            set { if (!this.GlbNAParentCreditPrcField.Equals(value)) { this.GlbNAParentCreditPrcField = value; this.RaisePropertyChanged("GlbNAParentCreditPrc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentsCreditUsedDsp
        {
            get { return this.GlbNAParentsCreditUsedDspField; }
            set { if (!this.GlbNAParentsCreditUsedDspField.Equals(value)) { this.GlbNAParentsCreditUsedDspField = value; this.RaisePropertyChanged("GlbNAParentsCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAPoolCrdAvail
        {
            get { return this.GlbNAPoolCrdAvailField; }
            set { if (!this.GlbNAPoolCrdAvailField.Equals(value)) { this.GlbNAPoolCrdAvailField = value; this.RaisePropertyChanged("GlbNAPoolCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAPoolCreditUsed
        {
            get { return this.GlbNAPoolCreditUsedField; }
            set { if (!this.GlbNAPoolCreditUsedField.Equals(value)) { this.GlbNAPoolCreditUsedField = value; this.RaisePropertyChanged("GlbNAPoolCreditUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNASharedCreditUsedDsp
        {
            get { return this.GlbNASharedCreditUsedDspField; }
            set { if (!this.GlbNASharedCreditUsedDspField.Equals(value)) { this.GlbNASharedCreditUsedDspField = value; this.RaisePropertyChanged("GlbNASharedCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCredIncOrd
        {
            get { return this.GlobalCredIncOrdField; }
            set { if (!this.GlobalCredIncOrdField.Equals(value)) { this.GlobalCredIncOrdField = value; this.RaisePropertyChanged("GlobalCredIncOrd"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCredIncPI
        {
            get { return this.GlobalCredIncPIField; }
            set { if (!this.GlobalCredIncPIField.Equals(value)) { this.GlobalCredIncPIField = value; this.RaisePropertyChanged("GlobalCredIncPI"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCreditHold
        {
            get { return this.GlobalCreditHoldField; }
            set { if (!object.ReferenceEquals(this.GlobalCreditHoldField, value)) { this.GlobalCreditHoldField = value; this.RaisePropertyChanged("GlobalCreditHold"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlobalCreditLimit
        {
            get { return this.GlobalCreditLimitField; }
            set { if (!this.GlobalCreditLimitField.Equals(value)) { this.GlobalCreditLimitField = value; this.RaisePropertyChanged("GlobalCreditLimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCode
        {
            get { return this.GlobalCurrencyCodeField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyCodeField, value)) { this.GlobalCurrencyCodeField = value; this.RaisePropertyChanged("GlobalCurrencyCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCurrDesc
        {
            get { return this.GlobalCurrencyCurrDescField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyCurrDescField, value)) { this.GlobalCurrencyCurrDescField = value; this.RaisePropertyChanged("GlobalCurrencyCurrDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCurrName
        {
            get { return this.GlobalCurrencyCurrNameField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyCurrNameField, value)) { this.GlobalCurrencyCurrNameField = value; this.RaisePropertyChanged("GlobalCurrencyCurrName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCurrSymbol
        {
            get { return this.GlobalCurrencyCurrSymbolField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyCurrSymbolField, value)) { this.GlobalCurrencyCurrSymbolField = value; this.RaisePropertyChanged("GlobalCurrencyCurrSymbol"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCurrencyID
        {
            get { return this.GlobalCurrencyCurrencyIDField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyCurrencyIDField, value)) { this.GlobalCurrencyCurrencyIDField = value; this.RaisePropertyChanged("GlobalCurrencyCurrencyID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyDocumentDesc
        {
            get { return this.GlobalCurrencyDocumentDescField; }
            set { if (!object.ReferenceEquals(this.GlobalCurrencyDocumentDescField, value)) { this.GlobalCurrencyDocumentDescField = value; this.RaisePropertyChanged("GlobalCurrencyDocumentDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCust
        {
            get { return this.GlobalCustField; }
            set { if (!this.GlobalCustField.Equals(value)) { this.GlobalCustField = value; this.RaisePropertyChanged("GlobalCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalLock
        {
            get { return this.GlobalLockField; }
            set { if (!this.GlobalLockField.Equals(value)) { this.GlobalLockField = value; this.RaisePropertyChanged("GlobalLock"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlobalPILimit
        {
            get { return this.GlobalPILimitField; }
            set { if (!this.GlobalPILimitField.Equals(value)) { this.GlobalPILimitField = value; this.RaisePropertyChanged("GlobalPILimit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroundType
        {
            get { return this.GroundTypeField; }
            set { if (!object.ReferenceEquals(this.GroundTypeField, value)) { this.GroundTypeField = value; this.RaisePropertyChanged("GroundType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupCode
        {
            get { return this.GroupCodeField; }
            set { if (!object.ReferenceEquals(this.GroupCodeField, value)) { this.GroupCodeField = value; this.RaisePropertyChanged("GroupCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBank
        {
            get { return this.HasBankField; }
            set { if (!this.HasBankField.Equals(value)) { this.HasBankField = value; this.RaisePropertyChanged("HasBank"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Hazmat
        {
            get { return this.HazmatField; }
            set { if (!this.HazmatField.Equals(value)) { this.HazmatField = value; this.RaisePropertyChanged("Hazmat"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ICCust
        {
            get { return this.ICCustField; }
            set { if (!this.ICCustField.Equals(value)) { this.ICCustField = value; this.RaisePropertyChanged("ICCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ICTrader
        {
            get { return this.ICTraderField; }
            set { if (!this.ICTraderField.Equals(value)) { this.ICTraderField = value; this.RaisePropertyChanged("ICTrader"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IndividualPackIDs
        {
            get { return this.IndividualPackIDsField; }
            set { if (!this.IndividualPackIDsField.Equals(value)) { this.IndividualPackIDsField = value; this.RaisePropertyChanged("IndividualPackIDs"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntegrationFlag
        {
            get { return this.IntegrationFlagField; }
            set { if (!this.IntegrationFlagField.Equals(value)) { this.IntegrationFlagField = value; this.RaisePropertyChanged("IntegrationFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntrntlShip
        {
            get { return this.IntrntlShipField; }
            set { if (!this.IntrntlShipField.Equals(value)) { this.IntrntlShipField = value; this.RaisePropertyChanged("IntrntlShip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvPerPackLine
        {
            get { return this.InvPerPackLineField; }
            set { if (!this.InvPerPackLineField.Equals(value)) { this.InvPerPackLineField = value; this.RaisePropertyChanged("InvPerPackLine"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvcOrderCmpDflt
        {
            get { return this.InvcOrderCmpDfltField; }
            set { if (!this.InvcOrderCmpDfltField.Equals(value)) { this.InvcOrderCmpDfltField = value; this.RaisePropertyChanged("InvcOrderCmpDflt"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOneTimeCust
        {
            get { return this.IsOneTimeCustField; }
            set { if (!this.IsOneTimeCustField.Equals(value)) { this.IsOneTimeCustField = value; this.RaisePropertyChanged("IsOneTimeCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookCaFinishing
        {
            get { return this.LOQBookCaFinishingField; }
            set { if (!this.LOQBookCaFinishingField.Equals(value)) { this.LOQBookCaFinishingField = value; this.RaisePropertyChanged("LOQBookCaFinishing"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookCaPress
        {
            get { return this.LOQBookCaPressField; }
            set { if (!this.LOQBookCaPressField.Equals(value)) { this.LOQBookCaPressField = value; this.RaisePropertyChanged("LOQBookCaPress"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookCapaper
        {
            get { return this.LOQBookCapaperField; }
            set { if (!this.LOQBookCapaperField.Equals(value)) { this.LOQBookCapaperField = value; this.RaisePropertyChanged("LOQBookCapaper"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookCatPlates
        {
            get { return this.LOQBookCatPlatesField; }
            set { if (!this.LOQBookCatPlatesField.Equals(value)) { this.LOQBookCatPlatesField = value; this.RaisePropertyChanged("LOQBookCatPlates"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookPCFinishing
        {
            get { return this.LOQBookPCFinishingField; }
            set { if (!this.LOQBookPCFinishingField.Equals(value)) { this.LOQBookPCFinishingField = value; this.RaisePropertyChanged("LOQBookPCFinishing"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookPCPaper
        {
            get { return this.LOQBookPCPaperField; }
            set { if (!this.LOQBookPCPaperField.Equals(value)) { this.LOQBookPCPaperField = value; this.RaisePropertyChanged("LOQBookPCPaper"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookPCPlates
        {
            get { return this.LOQBookPCPlatesField; }
            set { if (!this.LOQBookPCPlatesField.Equals(value)) { this.LOQBookPCPlatesField = value; this.RaisePropertyChanged("LOQBookPCPlates"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQBookPCPress
        {
            get { return this.LOQBookPCPressField; }
            set { if (!this.LOQBookPCPressField.Equals(value)) { this.LOQBookPCPressField = value; this.RaisePropertyChanged("LOQBookPCPress"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LOQPrepressStyle
        {
            get { return this.LOQPrepressStyleField; }
            set { if (!object.ReferenceEquals(this.LOQPrepressStyleField, value)) { this.LOQPrepressStyleField = value; this.RaisePropertyChanged("LOQPrepressStyle"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LOQVariations
        {
            get { return this.LOQVariationsField; }
            set { if (!this.LOQVariationsField.Equals(value)) { this.LOQVariationsField = value; this.RaisePropertyChanged("LOQVariations"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LangNameID
        {
            get { return this.LangNameIDField; }
            set { if (!object.ReferenceEquals(this.LangNameIDField, value)) { this.LangNameIDField = value; this.RaisePropertyChanged("LangNameID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageDescription
        {
            get { return this.LanguageDescriptionField; }
            set { if (!object.ReferenceEquals(this.LanguageDescriptionField, value)) { this.LanguageDescriptionField = value; this.RaisePropertyChanged("LanguageDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LateBuffer
        {
            get { return this.LateBufferField; }
            set { if (!this.LateBufferField.Equals(value)) { this.LateBufferField = value; this.RaisePropertyChanged("LateBuffer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName
        {
            get { return this.LegalNameField; }
            set { if (!object.ReferenceEquals(this.LegalNameField, value)) { this.LegalNameField = value; this.RaisePropertyChanged("LegalName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LetterOfInstr
        {
            get { return this.LetterOfInstrField; }
            set { if (!this.LetterOfInstrField.Equals(value)) { this.LetterOfInstrField = value; this.RaisePropertyChanged("LetterOfInstr"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkPortNum
        {
            get { return this.LinkPortNumField; }
            set { if (!this.LinkPortNumField.Equals(value)) { this.LinkPortNumField = value; this.RaisePropertyChanged("LinkPortNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ListCode
        {
            get { return this.ListCodeField; }
            set { if (!object.ReferenceEquals(this.ListCodeField, value)) { this.ListCodeField = value; this.RaisePropertyChanged("ListCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MXMunicipio
        {
            get { return this.MXMunicipioField; }
            set { if (!object.ReferenceEquals(this.MXMunicipioField, value)) { this.MXMunicipioField = value; this.RaisePropertyChanged("MXMunicipio"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedVendID
        {
            get { return this.ManagedVendIDField; }
            set { if (!object.ReferenceEquals(this.ManagedVendIDField, value)) { this.ManagedVendIDField = value; this.RaisePropertyChanged("ManagedVendID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedVendNum
        {
            get { return this.ManagedVendNumField; }
            set { if (!this.ManagedVendNumField.Equals(value)) { this.ManagedVendNumField = value; this.RaisePropertyChanged("ManagedVendNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkUpDescription
        {
            get { return this.MarkUpDescriptionField; }
            set { if (!object.ReferenceEquals(this.MarkUpDescriptionField, value)) { this.MarkUpDescriptionField = value; this.RaisePropertyChanged("MarkUpDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkUpID
        {
            get { return this.MarkUpIDField; }
            set { if (!object.ReferenceEquals(this.MarkUpIDField, value)) { this.MarkUpIDField = value; this.RaisePropertyChanged("MarkUpID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscCashRecITCode
        {
            get { return this.MiscCashRecITCodeField; }
            set { if (!object.ReferenceEquals(this.MiscCashRecITCodeField, value)) { this.MiscCashRecITCodeField = value; this.RaisePropertyChanged("MiscCashRecITCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAChildCrdAvail
        {
            get { return this.NAChildCrdAvailField; }
            set { if (!this.NAChildCrdAvailField.Equals(value)) { this.NAChildCrdAvailField = value; this.RaisePropertyChanged("NAChildCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NACreditCust
        {
            get { return this.NACreditCustField; }
            set { if (!this.NACreditCustField.Equals(value)) { this.NACreditCustField = value; this.RaisePropertyChanged("NACreditCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NACreditIsShare
        {
            get { return this.NACreditIsShareField; }
            set { if (!this.NACreditIsShareField.Equals(value)) { this.NACreditIsShareField = value; this.RaisePropertyChanged("NACreditIsShare"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NACreditPreferenceList
        {
            get { return this.NACreditPreferenceListField; }
            set { if (!object.ReferenceEquals(this.NACreditPreferenceListField, value)) { this.NACreditPreferenceListField = value; this.RaisePropertyChanged("NACreditPreferenceList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NACreditSharedPrc
        {
            get { return this.NACreditSharedPrcField; }
            set { if (!this.NACreditSharedPrcField.Equals(value)) { this.NACreditSharedPrcField = value; this.RaisePropertyChanged("NACreditSharedPrc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NACreditUpdated
        {
            get { return this.NACreditUpdatedField; }
            set { if (!this.NACreditUpdatedField.Equals(value)) { this.NACreditUpdatedField = value; this.RaisePropertyChanged("NACreditUpdated"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAOwnCreditAvail
        {
            get { return this.NAOwnCreditAvailField; }
            set { if (!this.NAOwnCreditAvailField.Equals(value)) { this.NAOwnCreditAvailField = value; this.RaisePropertyChanged("NAOwnCreditAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAOwnCreditUsedDsp
        {
            get { return this.NAOwnCreditUsedDspField; }
            set { if (!this.NAOwnCreditUsedDspField.Equals(value)) { this.NAOwnCreditUsedDspField = value; this.RaisePropertyChanged("NAOwnCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentCrdAvail
        {
            get { return this.NAParentCrdAvailField; }
            set { if (!this.NAParentCrdAvailField.Equals(value)) { this.NAParentCrdAvailField = value; this.RaisePropertyChanged("NAParentCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NAParentCreditIsUsed
        {
            get { return this.NAParentCreditIsUsedField; }
            set { if (!this.NAParentCreditIsUsedField.Equals(value)) { this.NAParentCreditIsUsedField = value; this.RaisePropertyChanged("NAParentCreditIsUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentCreditPrc
        {
            get { return this.NAParentCreditPrcField; }
            set { if (!this.NAParentCreditPrcField.Equals(value)) { this.NAParentCreditPrcField = value; this.RaisePropertyChanged("NAParentCreditPrc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentsCreditUsedDsp
        {
            get { return this.NAParentsCreditUsedDspField; }
            set { if (!this.NAParentsCreditUsedDspField.Equals(value)) { this.NAParentsCreditUsedDspField = value; this.RaisePropertyChanged("NAParentsCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAPoolCrdAvail
        {
            get { return this.NAPoolCrdAvailField; }
            set { if (!this.NAPoolCrdAvailField.Equals(value)) { this.NAPoolCrdAvailField = value; this.RaisePropertyChanged("NAPoolCrdAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAPoolCreditUsed
        {
            get { return this.NAPoolCreditUsedField; }
            set { if (!this.NAPoolCreditUsedField.Equals(value)) { this.NAPoolCreditUsedField = value; this.RaisePropertyChanged("NAPoolCreditUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NARlsClassCode
        {
            get { return this.NARlsClassCodeField; }
            set { if (!object.ReferenceEquals(this.NARlsClassCodeField, value)) { this.NARlsClassCodeField = value; this.RaisePropertyChanged("NARlsClassCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NASharedCreditUsedDsp
        {
            get { return this.NASharedCreditUsedDspField; }
            set { if (!this.NASharedCreditUsedDspField.Equals(value)) { this.NASharedCreditUsedDspField = value; this.RaisePropertyChanged("NASharedCreditUsedDsp"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NATotalCreditAvail
        {
            get { return this.NATotalCreditAvailField; }
            set { if (!this.NATotalCreditAvailField.Equals(value)) { this.NATotalCreditAvailField = value; this.RaisePropertyChanged("NATotalCreditAvail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NATotalCreditUsed
        {
            get { return this.NATotalCreditUsedField; }
            set { if (!this.NATotalCreditUsedField.Equals(value)) { this.NATotalCreditUsedField = value; this.RaisePropertyChanged("NATotalCreditUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get { return this.NameField; }
            set { if (!object.ReferenceEquals(this.NameField, value)) { this.NameField = value; this.RaisePropertyChanged("Name"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoContact
        {
            get { return this.NoContactField; }
            set { if (!this.NoContactField.Equals(value)) { this.NoContactField = value; this.RaisePropertyChanged("NoContact"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NonStdPkg
        {
            get { return this.NonStdPkgField; }
            set { if (!this.NonStdPkgField.Equals(value)) { this.NonStdPkgField = value; this.RaisePropertyChanged("NonStdPkg"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifyEMail
        {
            get { return this.NotifyEMailField; }
            set { if (!object.ReferenceEquals(this.NotifyEMailField, value)) { this.NotifyEMailField = value; this.RaisePropertyChanged("NotifyEMail"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyFlag
        {
            get { return this.NotifyFlagField; }
            set { if (!this.NotifyFlagField.Equals(value)) { this.NotifyFlagField = value; this.RaisePropertyChanged("NotifyFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSSaveAs
        {
            get { return this.OTSSaveAsField; }
            set { if (!object.ReferenceEquals(this.OTSSaveAsField, value)) { this.OTSSaveAsField = value; this.RaisePropertyChanged("OTSSaveAs"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSmartString
        {
            get { return this.OTSmartStringField; }
            set { if (!this.OTSmartStringField.Equals(value)) { this.OTSmartStringField = value; this.RaisePropertyChanged("OTSmartString"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OneInvPerPS
        {
            get { return this.OneInvPerPSField; }
            set { if (!this.OneInvPerPSField.Equals(value)) { this.OneInvPerPSField = value; this.RaisePropertyChanged("OneInvPerPS"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OneTimeID
        {
            get { return this.OneTimeIDField; }
            set { if (!object.ReferenceEquals(this.OneTimeIDField, value)) { this.OneTimeIDField = value; this.RaisePropertyChanged("OneTimeID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderHoldForReview
        {
            get { return this.OrderHoldForReviewField; }
            set { if (!this.OrderHoldForReviewField.Equals(value)) { this.OrderHoldForReviewField = value; this.RaisePropertyChanged("OrderHoldForReview"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrgRegCode
        {
            get { return this.OrgRegCodeField; }
            set { if (!object.ReferenceEquals(this.OrgRegCodeField, value)) { this.OrgRegCodeField = value; this.RaisePropertyChanged("OrgRegCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OurBankCode
        {
            get { return this.OurBankCodeField; }
            set { if (!object.ReferenceEquals(this.OurBankCodeField, value)) { this.OurBankCodeField = value; this.RaisePropertyChanged("OurBankCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideRlsClass
        {
            get { return this.OverrideRlsClassField; }
            set { if (!this.OverrideRlsClassField.Equals(value)) { this.OverrideRlsClassField = value; this.RaisePropertyChanged("OverrideRlsClass"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OversPct
        {
            get { return this.OversPctField; }
            set { if (!this.OversPctField.Equals(value)) { this.OversPctField = value; this.RaisePropertyChanged("OversPct"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PANNumber
        {
            get { return this.PANNumberField; }
            set { if (!object.ReferenceEquals(this.PANNumberField, value)) { this.PANNumberField = value; this.RaisePropertyChanged("PANNumber"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PBTerms
        {
            get { return this.PBTermsField; }
            set { if (!this.PBTermsField.Equals(value)) { this.PBTermsField = value; this.RaisePropertyChanged("PBTerms"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PECollectionAgent
        {
            get { return this.PECollectionAgentField; }
            set { if (!this.PECollectionAgentField.Equals(value)) { this.PECollectionAgentField = value; this.RaisePropertyChanged("PECollectionAgent"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEDocumentID
        {
            get { return this.PEDocumentIDField; }
            set { if (!object.ReferenceEquals(this.PEDocumentIDField, value)) { this.PEDocumentIDField = value; this.RaisePropertyChanged("PEDocumentID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PEGoodsContributor
        {
            get { return this.PEGoodsContributorField; }
            set { if (!this.PEGoodsContributorField.Equals(value)) { this.PEGoodsContributorField = value; this.RaisePropertyChanged("PEGoodsContributor"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeAddress1
        {
            get { return this.PEGuaranteeAddress1Field; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeAddress1Field, value)) { this.PEGuaranteeAddress1Field = value; this.RaisePropertyChanged("PEGuaranteeAddress1"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeAddress2
        {
            get { return this.PEGuaranteeAddress2Field; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeAddress2Field, value)) { this.PEGuaranteeAddress2Field = value; this.RaisePropertyChanged("PEGuaranteeAddress2"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeAddress3
        {
            get { return this.PEGuaranteeAddress3Field; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeAddress3Field, value)) { this.PEGuaranteeAddress3Field = value; this.RaisePropertyChanged("PEGuaranteeAddress3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeCity
        {
            get { return this.PEGuaranteeCityField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeCityField, value)) { this.PEGuaranteeCityField = value; this.RaisePropertyChanged("PEGuaranteeCity"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeCountry
        {
            get { return this.PEGuaranteeCountryField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeCountryField, value)) { this.PEGuaranteeCountryField = value; this.RaisePropertyChanged("PEGuaranteeCountry"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeName
        {
            get { return this.PEGuaranteeNameField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeNameField, value)) { this.PEGuaranteeNameField = value; this.RaisePropertyChanged("PEGuaranteeName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteePhoneNum
        {
            get { return this.PEGuaranteePhoneNumField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteePhoneNumField, value)) { this.PEGuaranteePhoneNumField = value; this.RaisePropertyChanged("PEGuaranteePhoneNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeState
        {
            get { return this.PEGuaranteeStateField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeStateField, value)) { this.PEGuaranteeStateField = value; this.RaisePropertyChanged("PEGuaranteeState"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeTaxID
        {
            get { return this.PEGuaranteeTaxIDField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeTaxIDField, value)) { this.PEGuaranteeTaxIDField = value; this.RaisePropertyChanged("PEGuaranteeTaxID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEGuaranteeZip
        {
            get { return this.PEGuaranteeZipField; }
            set { if (!object.ReferenceEquals(this.PEGuaranteeZipField, value)) { this.PEGuaranteeZipField = value; this.RaisePropertyChanged("PEGuaranteeZip"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PEIdentityDocType
        {
            get { return this.PEIdentityDocTypeField; }
            set { if (!object.ReferenceEquals(this.PEIdentityDocTypeField, value)) { this.PEIdentityDocTypeField = value; this.RaisePropertyChanged("PEIdentityDocType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PENoAddress
        {
            get { return this.PENoAddressField; }
            set { if (!this.PENoAddressField.Equals(value)) { this.PENoAddressField = value; this.RaisePropertyChanged("PENoAddress"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PENotFound
        {
            get { return this.PENotFoundField; }
            set { if (!this.PENotFoundField.Equals(value)) { this.PENotFoundField = value; this.RaisePropertyChanged("PENotFound"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PEWithholdAgent
        {
            get { return this.PEWithholdAgentField; }
            set { if (!this.PEWithholdAgentField.Equals(value)) { this.PEWithholdAgentField = value; this.RaisePropertyChanged("PEWithholdAgent"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PIFlag
        {
            get { return this.PIFlagField; }
            set { if (!this.PIFlagField.Equals(value)) { this.PIFlagField = value; this.RaisePropertyChanged("PIFlag"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PMUID
        {
            get { return this.PMUIDField; }
            set { if (!this.PMUIDField.Equals(value)) { this.PMUIDField = value; this.RaisePropertyChanged("PMUID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentCustID
        {
            get { return this.ParentCustIDField; }
            set { if (!object.ReferenceEquals(this.ParentCustIDField, value)) { this.ParentCustIDField = value; this.RaisePropertyChanged("ParentCustID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentCustNum
        {
            get { return this.ParentCustNumField; }
            set { if (!this.ParentCustNumField.Equals(value)) { this.ParentCustNumField = value; this.RaisePropertyChanged("ParentCustNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentName
        {
            get { return this.ParentNameField; }
            set { if (!object.ReferenceEquals(this.ParentNameField, value)) { this.ParentNameField = value; this.RaisePropertyChanged("ParentName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PayMethodName
        {
            get { return this.PayMethodNameField; }
            set { if (!object.ReferenceEquals(this.PayMethodNameField, value)) { this.PayMethodNameField = value; this.RaisePropertyChanged("PayMethodName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PayMethodSummarizePerCustomer
        {
            get { return this.PayMethodSummarizePerCustomerField; }
            set { if (!this.PayMethodSummarizePerCustomerField.Equals(value)) { this.PayMethodSummarizePerCustomerField = value; this.RaisePropertyChanged("PayMethodSummarizePerCustomer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PayMethodType
        {
            get { return this.PayMethodTypeField; }
            set { if (!this.PayMethodTypeField.Equals(value)) { this.PayMethodTypeField = value; this.RaisePropertyChanged("PayMethodType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingTerritoryID
        {
            get { return this.PendingTerritoryIDField; }
            set { if (!object.ReferenceEquals(this.PendingTerritoryIDField, value)) { this.PendingTerritoryIDField = value; this.RaisePropertyChanged("PendingTerritoryID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PeriodicBilling
        {
            get { return this.PeriodicBillingField; }
            set { if (!this.PeriodicBillingField.Equals(value)) { this.PeriodicBillingField = value; this.RaisePropertyChanged("PeriodicBilling"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PeriodicityCode
        {
            get { return this.PeriodicityCodeField; }
            set { if (!this.PeriodicityCodeField.Equals(value)) { this.PeriodicityCodeField = value; this.RaisePropertyChanged("PeriodicityCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeriodicityDesc
        {
            get { return this.PeriodicityDescField; }
            set { if (!object.ReferenceEquals(this.PeriodicityDescField, value)) { this.PeriodicityDescField = value; this.RaisePropertyChanged("PeriodicityDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeriodicityList
        {
            get { return this.PeriodicityListField; }
            set { if (!object.ReferenceEquals(this.PeriodicityListField, value)) { this.PeriodicityListField = value; this.RaisePropertyChanged("PeriodicityList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNum
        {
            get { return this.PhoneNumField; }
            set { if (!object.ReferenceEquals(this.PhoneNumField, value)) { this.PhoneNumField = value; this.RaisePropertyChanged("PhoneNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredBank
        {
            get { return this.PreferredBankField; }
            set { if (!object.ReferenceEquals(this.PreferredBankField, value)) { this.PreferredBankField = value; this.RaisePropertyChanged("PreferredBank"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredBankBankName
        {
            get { return this.PreferredBankBankNameField; }
            set { if (!object.ReferenceEquals(this.PreferredBankBankNameField, value)) { this.PreferredBankBankNameField = value; this.RaisePropertyChanged("PreferredBankBankName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredBankDescription
        {
            get { return this.PreferredBankDescriptionField; }
            set { if (!object.ReferenceEquals(this.PreferredBankDescriptionField, value)) { this.PreferredBankDescriptionField = value; this.RaisePropertyChanged("PreferredBankDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceTolerance
        {
            get { return this.PriceToleranceField; }
            set { if (!this.PriceToleranceField.Equals(value)) { this.PriceToleranceField = value; this.RaisePropertyChanged("PriceTolerance"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimBCon
        {
            get { return this.PrimBConField; }
            set { if (!this.PrimBConField.Equals(value)) { this.PrimBConField = value; this.RaisePropertyChanged("PrimBCon"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimPCon
        {
            get { return this.PrimPConField; }
            set { if (!this.PrimPConField.Equals(value)) { this.PrimPConField = value; this.RaisePropertyChanged("PrimPCon"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimSCon
        {
            get { return this.PrimSConField; }
            set { if (!this.PrimSConField.Equals(value)) { this.PrimSConField = value; this.RaisePropertyChanged("PrimSCon"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintAck
        {
            get { return this.PrintAckField; }
            set { if (!this.PrintAckField.Equals(value)) { this.PrintAckField = value; this.RaisePropertyChanged("PrintAck"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintLabels
        {
            get { return this.PrintLabelsField; }
            set { if (!this.PrintLabelsField.Equals(value)) { this.PrintLabelsField = value; this.RaisePropertyChanged("PrintLabels"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintStatements
        {
            get { return this.PrintStatementsField; }
            set { if (!this.PrintStatementsField.Equals(value)) { this.PrintStatementsField = value; this.RaisePropertyChanged("PrintStatements"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RACode
        {
            get { return this.RACodeField; }
            set { if (!object.ReferenceEquals(this.RACodeField, value)) { this.RACodeField = value; this.RaisePropertyChanged("RACode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RASchedCdRADesc
        {
            get { return this.RASchedCdRADescField; }
            set { if (!object.ReferenceEquals(this.RASchedCdRADescField, value)) { this.RASchedCdRADescField = value; this.RaisePropertyChanged("RASchedCdRADesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RebateForm
        {
            get { return this.RebateFormField; }
            set { if (!object.ReferenceEquals(this.RebateFormField, value)) { this.RebateFormField = value; this.RaisePropertyChanged("RebateForm"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RebateVendorNum
        {
            get { return this.RebateVendorNumField; }
            set { if (!this.RebateVendorNumField.Equals(value)) { this.RebateVendorNumField = value; this.RaisePropertyChanged("RebateVendorNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RefNotes
        {
            get { return this.RefNotesField; }
            set { if (!object.ReferenceEquals(this.RefNotesField, value)) { this.RefNotesField = value; this.RaisePropertyChanged("RefNotes"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationCode
        {
            get { return this.RegistrationCodeField; }
            set { if (!object.ReferenceEquals(this.RegistrationCodeField, value)) { this.RegistrationCodeField = value; this.RaisePropertyChanged("RegistrationCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReminderCode
        {
            get { return this.ReminderCodeField; }
            set { if (!object.ReferenceEquals(this.ReminderCodeField, value)) { this.ReminderCodeField = value; this.RaisePropertyChanged("ReminderCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReminderGroupDesc
        {
            get { return this.ReminderGroupDescField; }
            set { if (!object.ReferenceEquals(this.ReminderGroupDescField, value)) { this.ReminderGroupDescField = value; this.RaisePropertyChanged("ReminderGroupDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResDelivery
        {
            get { return this.ResDeliveryField; }
            set { if (!this.ResDeliveryField.Equals(value)) { this.ResDeliveryField = value; this.RaisePropertyChanged("ResDelivery"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResaleID
        {
            get { return this.ResaleIDField; }
            set { if (!object.ReferenceEquals(this.ResaleIDField, value)) { this.ResaleIDField = value; this.RaisePropertyChanged("ResaleID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReservePriDescription
        {
            get { return this.ReservePriDescriptionField; }
            set { if (!object.ReferenceEquals(this.ReservePriDescriptionField, value)) { this.ReservePriDescriptionField = value; this.RaisePropertyChanged("ReservePriDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReservePriorityCode
        {
            get { return this.ReservePriorityCodeField; }
            set { if (!object.ReferenceEquals(this.ReservePriorityCodeField, value)) { this.ReservePriorityCodeField = value; this.RaisePropertyChanged("ReservePriorityCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RfqAttachAllow
        {
            get { return this.RfqAttachAllowField; }
            set { if (!this.RfqAttachAllowField.Equals(value)) { this.RfqAttachAllowField = value; this.RaisePropertyChanged("RfqAttachAllow"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepCode
        {
            get { return this.SalesRepCodeField; }
            set { if (!object.ReferenceEquals(this.SalesRepCodeField, value)) { this.SalesRepCodeField = value; this.RaisePropertyChanged("SalesRepCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepName
        {
            get { return this.SalesRepNameField; }
            set { if (!object.ReferenceEquals(this.SalesRepNameField, value)) { this.SalesRepNameField = value; this.RaisePropertyChanged("SalesRepName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SatDelivery
        {
            get { return this.SatDeliveryField; }
            set { if (!this.SatDeliveryField.Equals(value)) { this.SatDeliveryField = value; this.RaisePropertyChanged("SatDelivery"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SatPickup
        {
            get { return this.SatPickupField; }
            set { if (!this.SatPickupField.Equals(value)) { this.SatPickupField = value; this.RaisePropertyChanged("SatPickup"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchIDs
        {
            get { return this.SearchIDsField; }
            set { if (!object.ReferenceEquals(this.SearchIDsField, value)) { this.SearchIDsField = value; this.RaisePropertyChanged("SearchIDs"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendShipment
        {
            get { return this.SendShipmentField; }
            set { if (!this.SendShipmentField.Equals(value)) { this.SendShipmentField = value; this.RaisePropertyChanged("SendShipment"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServAlert
        {
            get { return this.ServAlertField; }
            set { if (!this.ServAlertField.Equals(value)) { this.ServAlertField = value; this.RaisePropertyChanged("ServAlert"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServAuthNum
        {
            get { return this.ServAuthNumField; }
            set { if (!object.ReferenceEquals(this.ServAuthNumField, value)) { this.ServAuthNumField = value; this.RaisePropertyChanged("ServAuthNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? ServDeliveryDate
        {
            get { return this.ServDeliveryDateField; }
            set { if (!this.ServDeliveryDateField.Equals(value)) { this.ServDeliveryDateField = value; this.RaisePropertyChanged("ServDeliveryDate"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServHomeDel
        {
            get { return this.ServHomeDelField; }
            set { if (!this.ServHomeDelField.Equals(value)) { this.ServHomeDelField = value; this.RaisePropertyChanged("ServHomeDel"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServInstruct
        {
            get { return this.ServInstructField; }
            set { if (!object.ReferenceEquals(this.ServInstructField, value)) { this.ServInstructField = value; this.RaisePropertyChanged("ServInstruct"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServPhone
        {
            get { return this.ServPhoneField; }
            set { if (!object.ReferenceEquals(this.ServPhoneField, value)) { this.ServPhoneField = value; this.RaisePropertyChanged("ServPhone"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef1
        {
            get { return this.ServRef1Field; }
            set { if (!object.ReferenceEquals(this.ServRef1Field, value)) { this.ServRef1Field = value; this.RaisePropertyChanged("ServRef1"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef2
        {
            get { return this.ServRef2Field; }
            set { if (!object.ReferenceEquals(this.ServRef2Field, value)) { this.ServRef2Field = value; this.RaisePropertyChanged("ServRef2"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef3
        {
            get { return this.ServRef3Field; }
            set { if (!object.ReferenceEquals(this.ServRef3Field, value)) { this.ServRef3Field = value; this.RaisePropertyChanged("ServRef3"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef4
        {
            get { return this.ServRef4Field; }
            set { if (!object.ReferenceEquals(this.ServRef4Field, value)) { this.ServRef4Field = value; this.RaisePropertyChanged("ServRef4"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef5
        {
            get { return this.ServRef5Field; }
            set { if (!object.ReferenceEquals(this.ServRef5Field, value)) { this.ServRef5Field = value; this.RaisePropertyChanged("ServRef5"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServRelease
        {
            get { return this.ServReleaseField; }
            set { if (!this.ServReleaseField.Equals(value)) { this.ServReleaseField = value; this.RaisePropertyChanged("ServRelease"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServSignature
        {
            get { return this.ServSignatureField; }
            set { if (!this.ServSignatureField.Equals(value)) { this.ServSignatureField = value; this.RaisePropertyChanged("ServSignature"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipExprtDeclartn
        {
            get { return this.ShipExprtDeclartnField; }
            set { if (!this.ShipExprtDeclartnField.Equals(value)) { this.ShipExprtDeclartnField = value; this.RaisePropertyChanged("ShipExprtDeclartn"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum
        {
            get { return this.ShipToNumField; }
            set { if (!object.ReferenceEquals(this.ShipToNumField, value)) { this.ShipToNumField = value; this.RaisePropertyChanged("ShipToNum"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToTerrList
        {
            get { return this.ShipToTerrListField; }
            set { if (!object.ReferenceEquals(this.ShipToTerrListField, value)) { this.ShipToTerrListField = value; this.RaisePropertyChanged("ShipToTerrList"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaCode
        {
            get { return this.ShipViaCodeField; }
            set { if (!object.ReferenceEquals(this.ShipViaCodeField, value)) { this.ShipViaCodeField = value; this.RaisePropertyChanged("ShipViaCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaDescription
        {
            get { return this.ShipViaDescriptionField; }
            set { if (!object.ReferenceEquals(this.ShipViaDescriptionField, value)) { this.ShipViaDescriptionField = value; this.RaisePropertyChanged("ShipViaDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaWebDesc
        {
            get { return this.ShipViaWebDescField; }
            set { if (!object.ReferenceEquals(this.ShipViaWebDescField, value)) { this.ShipViaWebDescField = value; this.RaisePropertyChanged("ShipViaWebDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingQualifier
        {
            get { return this.ShippingQualifierField; }
            set { if (!object.ReferenceEquals(this.ShippingQualifierField, value)) { this.ShippingQualifierField = value; this.RaisePropertyChanged("ShippingQualifier"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingQualifierDesc
        {
            get { return this.ShippingQualifierDescField; }
            set { if (!object.ReferenceEquals(this.ShippingQualifierDescField, value)) { this.ShippingQualifierDescField = value; this.RaisePropertyChanged("ShippingQualifierDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string State
        {
            get { return this.StateField; }
            set { if (!object.ReferenceEquals(this.StateField, value)) { this.StateField = value; this.RaisePropertyChanged("State"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID
        {
            get { return this.SysRevIDField; }
            set { if (!this.SysRevIDField.Equals(value)) { this.SysRevIDField = value; this.RaisePropertyChanged("SysRevID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TATaxAuthorityDescription
        {
            get { return this.TATaxAuthorityDescriptionField; }
            set { if (!object.ReferenceEquals(this.TATaxAuthorityDescriptionField, value)) { this.TATaxAuthorityDescriptionField = value; this.RaisePropertyChanged("TATaxAuthorityDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string THBranchID
        {
            get { return this.THBranchIDField; }
            set { if (!object.ReferenceEquals(this.THBranchIDField, value)) { this.THBranchIDField = value; this.RaisePropertyChanged("THBranchID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxAuthorityCode
        {
            get { return this.TaxAuthorityCodeField; }
            set { if (!object.ReferenceEquals(this.TaxAuthorityCodeField, value)) { this.TaxAuthorityCodeField = value; this.RaisePropertyChanged("TaxAuthorityCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxExempt
        {
            get { return this.TaxExemptField; }
            set { if (!object.ReferenceEquals(this.TaxExemptField, value)) { this.TaxExemptField = value; this.RaisePropertyChanged("TaxExempt"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxMethod
        {
            get { return this.TaxMethodField; }
            set { if (!object.ReferenceEquals(this.TaxMethodField, value)) { this.TaxMethodField = value; this.RaisePropertyChanged("TaxMethod"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegReason
        {
            get { return this.TaxRegReasonField; }
            set { if (!object.ReferenceEquals(this.TaxRegReasonField, value)) { this.TaxRegReasonField = value; this.RaisePropertyChanged("TaxRegReason"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCode
        {
            get { return this.TaxRegionCodeField; }
            set { if (!object.ReferenceEquals(this.TaxRegionCodeField, value)) { this.TaxRegionCodeField = value; this.RaisePropertyChanged("TaxRegionCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionDescription
        {
            get { return this.TaxRegionDescriptionField; }
            set { if (!object.ReferenceEquals(this.TaxRegionDescriptionField, value)) { this.TaxRegionDescriptionField = value; this.RaisePropertyChanged("TaxRegionDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TaxRoundRule
        {
            get { return this.TaxRoundRuleField; }
            set { if (!this.TaxRoundRuleField.Equals(value)) { this.TaxRoundRuleField = value; this.RaisePropertyChanged("TaxRoundRule"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TermsCode
        {
            get { return this.TermsCodeField; }
            set { if (!object.ReferenceEquals(this.TermsCodeField, value)) { this.TermsCodeField = value; this.RaisePropertyChanged("TermsCode"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TermsDescription
        {
            get { return this.TermsDescriptionField; }
            set { if (!object.ReferenceEquals(this.TermsDescriptionField, value)) { this.TermsDescriptionField = value; this.RaisePropertyChanged("TermsDescription"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryID
        {
            get { return this.TerritoryIDField; }
            set { if (!object.ReferenceEquals(this.TerritoryIDField, value)) { this.TerritoryIDField = value; this.RaisePropertyChanged("TerritoryID"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryLock
        {
            get { return this.TerritoryLockField; }
            set { if (!this.TerritoryLockField.Equals(value)) { this.TerritoryLockField = value; this.RaisePropertyChanged("TerritoryLock"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryTerritoryDesc
        {
            get { return this.TerritoryTerritoryDescField; }
            set { if (!object.ReferenceEquals(this.TerritoryTerritoryDescField, value)) { this.TerritoryTerritoryDescField = value; this.RaisePropertyChanged("TerritoryTerritoryDesc"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThirdPLCust
        {
            get { return this.ThirdPLCustField; }
            set { if (!this.ThirdPLCustField.Equals(value)) { this.ThirdPLCustField = value; this.RaisePropertyChanged("ThirdPLCust"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotGlbInvoiceCredit
        {
            get { return this.TotGlbInvoiceCreditField; }
            set { if (!this.TotGlbInvoiceCreditField.Equals(value)) { this.TotGlbInvoiceCreditField = value; this.RaisePropertyChanged("TotGlbInvoiceCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotGlbOpenCredit
        {
            get { return this.TotGlbOpenCreditField; }
            set { if (!this.TotGlbOpenCreditField.Equals(value)) { this.TotGlbOpenCreditField = value; this.RaisePropertyChanged("TotGlbOpenCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotGlbOrderCredit
        {
            get { return this.TotGlbOrderCreditField; }
            set { if (!this.TotGlbOrderCreditField.Equals(value)) { this.TotGlbOrderCreditField = value; this.RaisePropertyChanged("TotGlbOrderCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotGlbPICredit
        {
            get { return this.TotGlbPICreditField; }
            set { if (!this.TotGlbPICreditField.Equals(value)) { this.TotGlbPICreditField = value; this.RaisePropertyChanged("TotGlbPICredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotInvoiceCredit
        {
            get { return this.TotInvoiceCreditField; }
            set { if (!this.TotInvoiceCreditField.Equals(value)) { this.TotInvoiceCreditField = value; this.RaisePropertyChanged("TotInvoiceCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotLCCredit
        {
            get { return this.TotLCCreditField; }
            set { if (!this.TotLCCreditField.Equals(value)) { this.TotLCCreditField = value; this.RaisePropertyChanged("TotLCCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotLCCumInvoices
        {
            get { return this.TotLCCumInvoicesField; }
            set { if (!this.TotLCCumInvoicesField.Equals(value)) { this.TotLCCumInvoicesField = value; this.RaisePropertyChanged("TotLCCumInvoices"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotLCInvoiceBal
        {
            get { return this.TotLCInvoiceBalField; }
            set { if (!this.TotLCInvoiceBalField.Equals(value)) { this.TotLCInvoiceBalField = value; this.RaisePropertyChanged("TotLCInvoiceBal"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotLCOpenOrders
        {
            get { return this.TotLCOpenOrdersField; }
            set { if (!this.TotLCOpenOrdersField.Equals(value)) { this.TotLCOpenOrdersField = value; this.RaisePropertyChanged("TotLCOpenOrders"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotLCUsed
        {
            get { return this.TotLCUsedField; }
            set { if (!this.TotLCUsedField.Equals(value)) { this.TotLCUsedField = value; this.RaisePropertyChanged("TotLCUsed"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenCredit
        {
            get { return this.TotOpenCreditField; }
            set { if (!this.TotOpenCreditField.Equals(value)) { this.TotOpenCreditField = value; this.RaisePropertyChanged("TotOpenCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenInvoices
        {
            get { return this.TotOpenInvoicesField; }
            set { if (!this.TotOpenInvoicesField.Equals(value)) { this.TotOpenInvoicesField = value; this.RaisePropertyChanged("TotOpenInvoices"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenInvoicesLC
        {
            get { return this.TotOpenInvoicesLCField; }
            set { if (!this.TotOpenInvoicesLCField.Equals(value)) { this.TotOpenInvoicesLCField = value; this.RaisePropertyChanged("TotOpenInvoicesLC"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenLC
        {
            get { return this.TotOpenLCField; }
            set { if (!this.TotOpenLCField.Equals(value)) { this.TotOpenLCField = value; this.RaisePropertyChanged("TotOpenLC"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenOrderLC
        {
            get { return this.TotOpenOrderLCField; }
            set { if (!this.TotOpenOrderLCField.Equals(value)) { this.TotOpenOrderLCField = value; this.RaisePropertyChanged("TotOpenOrderLC"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenOrders
        {
            get { return this.TotOpenOrdersField; }
            set { if (!this.TotOpenOrdersField.Equals(value)) { this.TotOpenOrdersField = value; this.RaisePropertyChanged("TotOpenOrders"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOpenPI
        {
            get { return this.TotOpenPIField; }
            set { if (!this.TotOpenPIField.Equals(value)) { this.TotOpenPIField = value; this.RaisePropertyChanged("TotOpenPI"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotOrderCredit
        {
            get { return this.TotOrderCreditField; }
            set { if (!this.TotOrderCreditField.Equals(value)) { this.TotOrderCreditField = value; this.RaisePropertyChanged("TotOrderCredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotPICredit
        {
            get { return this.TotPICreditField; }
            set { if (!this.TotPICreditField.Equals(value)) { this.TotPICreditField = value; this.RaisePropertyChanged("TotPICredit"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TradingPartnerName
        {
            get { return this.TradingPartnerNameField; }
            set { if (!object.ReferenceEquals(this.TradingPartnerNameField, value)) { this.TradingPartnerNameField = value; this.RaisePropertyChanged("TradingPartnerName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVEmailType
        {
            get { return this.UPSQVEmailTypeField; }
            set { if (!object.ReferenceEquals(this.UPSQVEmailTypeField, value)) { this.UPSQVEmailTypeField = value; this.RaisePropertyChanged("UPSQVEmailType"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVMemo
        {
            get { return this.UPSQVMemoField; }
            set { if (!object.ReferenceEquals(this.UPSQVMemoField, value)) { this.UPSQVMemoField = value; this.RaisePropertyChanged("UPSQVMemo"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVShipFromName
        {
            get { return this.UPSQVShipFromNameField; }
            set { if (!object.ReferenceEquals(this.UPSQVShipFromNameField, value)) { this.UPSQVShipFromNameField = value; this.RaisePropertyChanged("UPSQVShipFromName"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UPSQuantumView
        {
            get { return this.UPSQuantumViewField; }
            set { if (!this.UPSQuantumViewField.Equals(value)) { this.UPSQuantumViewField = value; this.RaisePropertyChanged("UPSQuantumView"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UndersPct
        {
            get { return this.UndersPctField; }
            set { if (!this.UndersPctField.Equals(value)) { this.UndersPctField = value; this.RaisePropertyChanged("UndersPct"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidPayer
        {
            get { return this.ValidPayerField; }
            set { if (!this.ValidPayerField.Equals(value)) { this.ValidPayerField = value; this.RaisePropertyChanged("ValidPayer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidShipTo
        {
            get { return this.ValidShipToField; }
            set { if (!this.ValidShipToField.Equals(value)) { this.ValidShipToField = value; this.RaisePropertyChanged("ValidShipTo"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidSoldTo
        {
            get { return this.ValidSoldToField; }
            set { if (!this.ValidSoldToField.Equals(value)) { this.ValidSoldToField = value; this.RaisePropertyChanged("ValidSoldTo"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Variations
        {
            get { return this.VariationsField; }
            set { if (!this.VariationsField.Equals(value)) { this.VariationsField = value; this.RaisePropertyChanged("Variations"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WIApplication
        {
            get { return this.WIApplicationField; }
            set { if (!object.ReferenceEquals(this.WIApplicationField, value)) { this.WIApplicationField = value; this.RaisePropertyChanged("WIApplication"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WICustomer
        {
            get { return this.WICustomerField; }
            set { if (!object.ReferenceEquals(this.WICustomerField, value)) { this.WICustomerField = value; this.RaisePropertyChanged("WICustomer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WIShippingCosts
        {
            get { return this.WIShippingCostsField; }
            set { if (!this.WIShippingCostsField.Equals(value)) { this.WIShippingCostsField = value; this.RaisePropertyChanged("WIShippingCosts"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WebCustomer
        {
            get { return this.WebCustomerField; }
            set { if (!this.WebCustomerField.Equals(value)) { this.WebCustomerField = value; this.RaisePropertyChanged("WebCustomer"); } }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip
        {
            get { return this.ZipField; }
            set { if (!object.ReferenceEquals(this.ZipField, value)) { this.ZipField = value; this.RaisePropertyChanged("Zip"); } }
        }
    }
}
