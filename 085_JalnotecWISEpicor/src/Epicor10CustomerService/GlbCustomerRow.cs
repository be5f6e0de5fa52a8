namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GlbCustomerRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    [System.SerializableAttribute()]
    public class GlbCustomerRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ARCreditTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ARInvoiceAdjITCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ARInvoiceITCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AcctRefNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AcrossNatAccField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AddlHdlgFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Address3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AddressValField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AllocPriorityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowAltBillToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowOTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowShipTo3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyChrgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AutoGenPromNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BTCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTFormatStrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BTZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BillDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BillFrequencyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BorderCrossingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CODAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODCheckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CertOfOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckConfirmCapPromiseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckDateCapPromiseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckDuplicatePOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CheckUpdateCapPromiseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ChrgAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CommentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CommercialInvoiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsolidateSOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ContBillDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditCardOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreditClearDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditClearTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditClearUserIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CreditDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreditHoldDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditHoldSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditIncludeOrdersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CreditIncludePIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CreditLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditMemoITCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CreditReviewDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CustPILimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustPartOptsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustPricingSchemaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeclaredAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeclaredInsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DefaultFOBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeferredRevField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DeliveryConfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeliveryTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandAddActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandAddLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandAutoAcceptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCancelActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandCancelLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCapPromiseActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCapPromiseDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCapPromiseUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandChangeActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandChangeDateActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandChangeDateLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandChangeLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCheckCUMMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCheckCUMMActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCheckCfgActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCheckConfigField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCheckForPartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCheckForPartActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCheckForRevField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandCheckForRevActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCloseNoMatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandCloseRejSkdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandDateTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandDayOfWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandDeliveryDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandNewLineActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandNewLineLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandPricingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandQtyChangeActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemandQtyChangeLeadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandSplitSchedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandUnitPriceDiffField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandUnitPriceDiffActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandUseSysDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DirectDebitingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DiscountPercentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiscountQualifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayCustomerTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DmdCheckPartialShipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DmdCheckShipActionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocGlobalCreditLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocGlobalPILimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DocOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DueDateCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EDICodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EDITestField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EDITranslatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ERSOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ETCAddrChgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EarlyBufferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EstDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcFromValField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExternalDeliveryNoteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFCompNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FFCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FFZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FinChargesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormatStrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlbCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlbCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int GlbCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlbNACreditIsShareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNACreditSharedPrcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlbNAParentCreditIsUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAParentCreditPrcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNAParentsCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlbNASharedCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalCredIncOrdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalCredIncPIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlobalCreditHoldField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlobalCreditLimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GlobalCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalCustField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GlobalLockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal GlobalPILimitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroundTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HasBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HazmatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ICCustField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ICTraderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IndividualPackIDsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IntrntlShipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool InvPerPackLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LangNameIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LateBufferField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LetterOfInstrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LinkCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LinkPortNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ManagedVendIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ManagedVendNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkUpIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MiscCashRecITCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NACreditIsShareField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NACreditPreferenceListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NACreditSharedPrcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> NACreditUpdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAOwnCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NAParentCreditIsUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAParentCreditPrcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NAParentsCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NARlsClassCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal NASharedCreditUsedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NoContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NonStdPkgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifyEMailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotifyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSSaveAsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSmartStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OldCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OldCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OldCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OneInvPerPSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderHoldForReviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrgRegCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OurBankCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideRlsClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PBTermsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PICreditTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PMUIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ParentCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartPaymentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PendingTerritoryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PeriodicBillingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PeriodicityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreferredBankField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PriceToleranceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrimBConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrimPConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PrimSConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintAckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintLabelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrintStatementsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RACodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RebateFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RebateVendorNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReminderCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResaleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReservePriorityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RfqAttachAllowField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SICCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SOCreditTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesRepCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SatDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SatPickupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServAODField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServAlertField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServAuthNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ServDeliveryDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServHomeDelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServInstructField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServPODField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServRef1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServRef2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServRef3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServRef4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServRef5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServSatDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServSatPickupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServSignatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShipExprtDeclartnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToTerrListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipViaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShippingQualifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SkippedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string THBranchIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxAuthorityCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxExemptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TaxRoundRuleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryLockField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ThirdPLCustField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TradingPartnerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPSQVEmailTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPSQVMemoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UPSQVShipFromNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UPSQuantumViewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValidPayerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValidShipToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValidSoldToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VerbalConfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WebCustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipField;
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ARCreditTotal {
            get {
                return this.ARCreditTotalField;
            }
            set {
                if ((this.ARCreditTotalField.Equals(value) != true)) {
                    this.ARCreditTotalField = value;
                    this.RaisePropertyChanged("ARCreditTotal");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ARInvoiceAdjITCode {
            get {
                return this.ARInvoiceAdjITCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ARInvoiceAdjITCodeField, value) != true)) {
                    this.ARInvoiceAdjITCodeField = value;
                    this.RaisePropertyChanged("ARInvoiceAdjITCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ARInvoiceITCode {
            get {
                return this.ARInvoiceITCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ARInvoiceITCodeField, value) != true)) {
                    this.ARInvoiceITCodeField = value;
                    this.RaisePropertyChanged("ARInvoiceITCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string AcctRefNumber {
            get {
                return this.AcctRefNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AcctRefNumberField, value) != true)) {
                    this.AcctRefNumberField = value;
                    this.RaisePropertyChanged("AcctRefNumber");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AcrossNatAcc {
            get {
                return this.AcrossNatAccField;
            }
            set {
                if ((this.AcrossNatAccField.Equals(value) != true)) {
                    this.AcrossNatAccField = value;
                    this.RaisePropertyChanged("AcrossNatAcc");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddlHdlgFlag {
            get {
                return this.AddlHdlgFlagField;
            }
            set {
                if ((this.AddlHdlgFlagField.Equals(value) != true)) {
                    this.AddlHdlgFlagField = value;
                    this.RaisePropertyChanged("AddlHdlgFlag");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Address1 {
            get {
                return this.Address1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address1Field, value) != true)) {
                    this.Address1Field = value;
                    this.RaisePropertyChanged("Address1");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Address2 {
            get {
                return this.Address2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address2Field, value) != true)) {
                    this.Address2Field = value;
                    this.RaisePropertyChanged("Address2");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Address3 {
            get {
                return this.Address3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Address3Field, value) != true)) {
                    this.Address3Field = value;
                    this.RaisePropertyChanged("Address3");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AddressVal {
            get {
                return this.AddressValField;
            }
            set {
                if ((this.AddressValField.Equals(value) != true)) {
                    this.AddressValField = value;
                    this.RaisePropertyChanged("AddressVal");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string AllocPriorityCode {
            get {
                return this.AllocPriorityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AllocPriorityCodeField, value) != true)) {
                    this.AllocPriorityCodeField = value;
                    this.RaisePropertyChanged("AllocPriorityCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowAltBillTo {
            get {
                return this.AllowAltBillToField;
            }
            set {
                if ((this.AllowAltBillToField.Equals(value) != true)) {
                    this.AllowAltBillToField = value;
                    this.RaisePropertyChanged("AllowAltBillTo");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowOTS {
            get {
                return this.AllowOTSField;
            }
            set {
                if ((this.AllowOTSField.Equals(value) != true)) {
                    this.AllowOTSField = value;
                    this.RaisePropertyChanged("AllowOTS");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowShipTo3 {
            get {
                return this.AllowShipTo3Field;
            }
            set {
                if ((this.AllowShipTo3Field.Equals(value) != true)) {
                    this.AllowShipTo3Field = value;
                    this.RaisePropertyChanged("AllowShipTo3");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyChrg {
            get {
                return this.ApplyChrgField;
            }
            set {
                if ((this.ApplyChrgField.Equals(value) != true)) {
                    this.ApplyChrgField = value;
                    this.RaisePropertyChanged("ApplyChrg");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoGenPromNotes {
            get {
                return this.AutoGenPromNotesField;
            }
            set {
                if ((this.AutoGenPromNotesField.Equals(value) != true)) {
                    this.AutoGenPromNotesField = value;
                    this.RaisePropertyChanged("AutoGenPromNotes");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress1 {
            get {
                return this.BTAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress1Field, value) != true)) {
                    this.BTAddress1Field = value;
                    this.RaisePropertyChanged("BTAddress1");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress2 {
            get {
                return this.BTAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress2Field, value) != true)) {
                    this.BTAddress2Field = value;
                    this.RaisePropertyChanged("BTAddress2");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTAddress3 {
            get {
                return this.BTAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.BTAddress3Field, value) != true)) {
                    this.BTAddress3Field = value;
                    this.RaisePropertyChanged("BTAddress3");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCity {
            get {
                return this.BTCityField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCityField, value) != true)) {
                    this.BTCityField = value;
                    this.RaisePropertyChanged("BTCity");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTCountry {
            get {
                return this.BTCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.BTCountryField, value) != true)) {
                    this.BTCountryField = value;
                    this.RaisePropertyChanged("BTCountry");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int BTCountryNum {
            get {
                return this.BTCountryNumField;
            }
            set {
                if ((this.BTCountryNumField.Equals(value) != true)) {
                    this.BTCountryNumField = value;
                    this.RaisePropertyChanged("BTCountryNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTFaxNum {
            get {
                return this.BTFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTFaxNumField, value) != true)) {
                    this.BTFaxNumField = value;
                    this.RaisePropertyChanged("BTFaxNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTFormatStr {
            get {
                return this.BTFormatStrField;
            }
            set {
                if ((object.ReferenceEquals(this.BTFormatStrField, value) != true)) {
                    this.BTFormatStrField = value;
                    this.RaisePropertyChanged("BTFormatStr");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTName {
            get {
                return this.BTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BTNameField, value) != true)) {
                    this.BTNameField = value;
                    this.RaisePropertyChanged("BTName");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTPhoneNum {
            get {
                return this.BTPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.BTPhoneNumField, value) != true)) {
                    this.BTPhoneNumField = value;
                    this.RaisePropertyChanged("BTPhoneNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTState {
            get {
                return this.BTStateField;
            }
            set {
                if ((object.ReferenceEquals(this.BTStateField, value) != true)) {
                    this.BTStateField = value;
                    this.RaisePropertyChanged("BTState");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BTZip {
            get {
                return this.BTZipField;
            }
            set {
                if ((object.ReferenceEquals(this.BTZipField, value) != true)) {
                    this.BTZipField = value;
                    this.RaisePropertyChanged("BTZip");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int BillDay {
            get {
                return this.BillDayField;
            }
            set {
                if ((this.BillDayField.Equals(value) != true)) {
                    this.BillDayField = value;
                    this.RaisePropertyChanged("BillDay");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BillFrequency {
            get {
                return this.BillFrequencyField;
            }
            set {
                if ((object.ReferenceEquals(this.BillFrequencyField, value) != true)) {
                    this.BillFrequencyField = value;
                    this.RaisePropertyChanged("BillFrequency");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int BitFlag {
            get {
                return this.BitFlagField;
            }
            set {
                if ((this.BitFlagField.Equals(value) != true)) {
                    this.BitFlagField = value;
                    this.RaisePropertyChanged("BitFlag");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string BorderCrossing {
            get {
                return this.BorderCrossingField;
            }
            set {
                if ((object.ReferenceEquals(this.BorderCrossingField, value) != true)) {
                    this.BorderCrossingField = value;
                    this.RaisePropertyChanged("BorderCrossing");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool COD {
            get {
                return this.CODField;
            }
            set {
                if ((this.CODField.Equals(value) != true)) {
                    this.CODField = value;
                    this.RaisePropertyChanged("COD");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CODAmount {
            get {
                return this.CODAmountField;
            }
            set {
                if ((this.CODAmountField.Equals(value) != true)) {
                    this.CODAmountField = value;
                    this.RaisePropertyChanged("CODAmount");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CODCheck {
            get {
                return this.CODCheckField;
            }
            set {
                if ((this.CODCheckField.Equals(value) != true)) {
                    this.CODCheckField = value;
                    this.RaisePropertyChanged("CODCheck");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CODFreight {
            get {
                return this.CODFreightField;
            }
            set {
                if ((this.CODFreightField.Equals(value) != true)) {
                    this.CODFreightField = value;
                    this.RaisePropertyChanged("CODFreight");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CertOfOrigin {
            get {
                return this.CertOfOriginField;
            }
            set {
                if ((this.CertOfOriginField.Equals(value) != true)) {
                    this.CertOfOriginField = value;
                    this.RaisePropertyChanged("CertOfOrigin");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ChangeDate {
            get {
                return this.ChangeDateField;
            }
            set {
                if ((this.ChangeDateField.Equals(value) != true)) {
                    this.ChangeDateField = value;
                    this.RaisePropertyChanged("ChangeDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int ChangeTime {
            get {
                return this.ChangeTimeField;
            }
            set {
                if ((this.ChangeTimeField.Equals(value) != true)) {
                    this.ChangeTimeField = value;
                    this.RaisePropertyChanged("ChangeTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ChangedBy {
            get {
                return this.ChangedByField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangedByField, value) != true)) {
                    this.ChangedByField = value;
                    this.RaisePropertyChanged("ChangedBy");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ChargeCode {
            get {
                return this.ChargeCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeCodeField, value) != true)) {
                    this.ChargeCodeField = value;
                    this.RaisePropertyChanged("ChargeCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckConfirmCapPromise {
            get {
                return this.CheckConfirmCapPromiseField;
            }
            set {
                if ((this.CheckConfirmCapPromiseField.Equals(value) != true)) {
                    this.CheckConfirmCapPromiseField = value;
                    this.RaisePropertyChanged("CheckConfirmCapPromise");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckDateCapPromise {
            get {
                return this.CheckDateCapPromiseField;
            }
            set {
                if ((this.CheckDateCapPromiseField.Equals(value) != true)) {
                    this.CheckDateCapPromiseField = value;
                    this.RaisePropertyChanged("CheckDateCapPromise");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckDuplicatePO {
            get {
                return this.CheckDuplicatePOField;
            }
            set {
                if ((this.CheckDuplicatePOField.Equals(value) != true)) {
                    this.CheckDuplicatePOField = value;
                    this.RaisePropertyChanged("CheckDuplicatePO");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CheckUpdateCapPromise {
            get {
                return this.CheckUpdateCapPromiseField;
            }
            set {
                if ((this.CheckUpdateCapPromiseField.Equals(value) != true)) {
                    this.CheckUpdateCapPromiseField = value;
                    this.RaisePropertyChanged("CheckUpdateCapPromise");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ChrgAmount {
            get {
                return this.ChrgAmountField;
            }
            set {
                if ((this.ChrgAmountField.Equals(value) != true)) {
                    this.ChrgAmountField = value;
                    this.RaisePropertyChanged("ChrgAmount");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment {
            get {
                return this.CommentField;
            }
            set {
                if ((object.ReferenceEquals(this.CommentField, value) != true)) {
                    this.CommentField = value;
                    this.RaisePropertyChanged("Comment");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommercialInvoice {
            get {
                return this.CommercialInvoiceField;
            }
            set {
                if ((this.CommercialInvoiceField.Equals(value) != true)) {
                    this.CommercialInvoiceField = value;
                    this.RaisePropertyChanged("CommercialInvoice");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Company {
            get {
                return this.CompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyField, value) != true)) {
                    this.CompanyField = value;
                    this.RaisePropertyChanged("Company");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConsolidateSO {
            get {
                return this.ConsolidateSOField;
            }
            set {
                if ((this.ConsolidateSOField.Equals(value) != true)) {
                    this.ConsolidateSOField = value;
                    this.RaisePropertyChanged("ConsolidateSO");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int ContBillDay {
            get {
                return this.ContBillDayField;
            }
            set {
                if ((this.ContBillDayField.Equals(value) != true)) {
                    this.ContBillDayField = value;
                    this.RaisePropertyChanged("ContBillDay");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Country {
            get {
                return this.CountryField;
            }
            set {
                if ((object.ReferenceEquals(this.CountryField, value) != true)) {
                    this.CountryField = value;
                    this.RaisePropertyChanged("Country");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int CountryNum {
            get {
                return this.CountryNumField;
            }
            set {
                if ((this.CountryNumField.Equals(value) != true)) {
                    this.CountryNumField = value;
                    this.RaisePropertyChanged("CountryNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditCardOrder {
            get {
                return this.CreditCardOrderField;
            }
            set {
                if ((this.CreditCardOrderField.Equals(value) != true)) {
                    this.CreditCardOrderField = value;
                    this.RaisePropertyChanged("CreditCardOrder");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreditClearDate {
            get {
                return this.CreditClearDateField;
            }
            set {
                if ((this.CreditClearDateField.Equals(value) != true)) {
                    this.CreditClearDateField = value;
                    this.RaisePropertyChanged("CreditClearDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditClearTime {
            get {
                return this.CreditClearTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditClearTimeField, value) != true)) {
                    this.CreditClearTimeField = value;
                    this.RaisePropertyChanged("CreditClearTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditClearUserID {
            get {
                return this.CreditClearUserIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditClearUserIDField, value) != true)) {
                    this.CreditClearUserIDField = value;
                    this.RaisePropertyChanged("CreditClearUserID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int CreditDays {
            get {
                return this.CreditDaysField;
            }
            set {
                if ((this.CreditDaysField.Equals(value) != true)) {
                    this.CreditDaysField = value;
                    this.RaisePropertyChanged("CreditDays");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditHold {
            get {
                return this.CreditHoldField;
            }
            set {
                if ((this.CreditHoldField.Equals(value) != true)) {
                    this.CreditHoldField = value;
                    this.RaisePropertyChanged("CreditHold");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreditHoldDate {
            get {
                return this.CreditHoldDateField;
            }
            set {
                if ((this.CreditHoldDateField.Equals(value) != true)) {
                    this.CreditHoldDateField = value;
                    this.RaisePropertyChanged("CreditHoldDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditHoldSource {
            get {
                return this.CreditHoldSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditHoldSourceField, value) != true)) {
                    this.CreditHoldSourceField = value;
                    this.RaisePropertyChanged("CreditHoldSource");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditIncludeOrders {
            get {
                return this.CreditIncludeOrdersField;
            }
            set {
                if ((this.CreditIncludeOrdersField.Equals(value) != true)) {
                    this.CreditIncludeOrdersField = value;
                    this.RaisePropertyChanged("CreditIncludeOrders");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreditIncludePI {
            get {
                return this.CreditIncludePIField;
            }
            set {
                if ((this.CreditIncludePIField.Equals(value) != true)) {
                    this.CreditIncludePIField = value;
                    this.RaisePropertyChanged("CreditIncludePI");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CreditLimit {
            get {
                return this.CreditLimitField;
            }
            set {
                if ((this.CreditLimitField.Equals(value) != true)) {
                    this.CreditLimitField = value;
                    this.RaisePropertyChanged("CreditLimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditMemoITCode {
            get {
                return this.CreditMemoITCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditMemoITCodeField, value) != true)) {
                    this.CreditMemoITCodeField = value;
                    this.RaisePropertyChanged("CreditMemoITCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreditReviewDate {
            get {
                return this.CreditReviewDateField;
            }
            set {
                if ((this.CreditReviewDateField.Equals(value) != true)) {
                    this.CreditReviewDateField = value;
                    this.RaisePropertyChanged("CreditReviewDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode {
            get {
                return this.CurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrencyCodeField, value) != true)) {
                    this.CurrencyCodeField = value;
                    this.RaisePropertyChanged("CurrencyCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CustID {
            get {
                return this.CustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustIDField, value) != true)) {
                    this.CustIDField = value;
                    this.RaisePropertyChanged("CustID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int CustNum {
            get {
                return this.CustNumField;
            }
            set {
                if ((this.CustNumField.Equals(value) != true)) {
                    this.CustNumField = value;
                    this.RaisePropertyChanged("CustNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CustPILimit {
            get {
                return this.CustPILimitField;
            }
            set {
                if ((this.CustPILimitField.Equals(value) != true)) {
                    this.CustPILimitField = value;
                    this.RaisePropertyChanged("CustPILimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CustPartOpts {
            get {
                return this.CustPartOptsField;
            }
            set {
                if ((object.ReferenceEquals(this.CustPartOptsField, value) != true)) {
                    this.CustPartOptsField = value;
                    this.RaisePropertyChanged("CustPartOpts");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CustPricingSchema {
            get {
                return this.CustPricingSchemaField;
            }
            set {
                if ((object.ReferenceEquals(this.CustPricingSchemaField, value) != true)) {
                    this.CustPricingSchemaField = value;
                    this.RaisePropertyChanged("CustPricingSchema");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CustURL {
            get {
                return this.CustURLField;
            }
            set {
                if ((object.ReferenceEquals(this.CustURLField, value) != true)) {
                    this.CustURLField = value;
                    this.RaisePropertyChanged("CustURL");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerType {
            get {
                return this.CustomerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerTypeField, value) != true)) {
                    this.CustomerTypeField = value;
                    this.RaisePropertyChanged("CustomerType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DeclaredAmt {
            get {
                return this.DeclaredAmtField;
            }
            set {
                if ((this.DeclaredAmtField.Equals(value) != true)) {
                    this.DeclaredAmtField = value;
                    this.RaisePropertyChanged("DeclaredAmt");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeclaredIns {
            get {
                return this.DeclaredInsField;
            }
            set {
                if ((this.DeclaredInsField.Equals(value) != true)) {
                    this.DeclaredInsField = value;
                    this.RaisePropertyChanged("DeclaredIns");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DefaultFOB {
            get {
                return this.DefaultFOBField;
            }
            set {
                if ((object.ReferenceEquals(this.DefaultFOBField, value) != true)) {
                    this.DefaultFOBField = value;
                    this.RaisePropertyChanged("DefaultFOB");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeferredRev {
            get {
                return this.DeferredRevField;
            }
            set {
                if ((this.DeferredRevField.Equals(value) != true)) {
                    this.DeferredRevField = value;
                    this.RaisePropertyChanged("DeferredRev");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DeliveryConf {
            get {
                return this.DeliveryConfField;
            }
            set {
                if ((this.DeliveryConfField.Equals(value) != true)) {
                    this.DeliveryConfField = value;
                    this.RaisePropertyChanged("DeliveryConf");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DeliveryType {
            get {
                return this.DeliveryTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DeliveryTypeField, value) != true)) {
                    this.DeliveryTypeField = value;
                    this.RaisePropertyChanged("DeliveryType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandAddAction {
            get {
                return this.DemandAddActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandAddActionField, value) != true)) {
                    this.DemandAddActionField = value;
                    this.RaisePropertyChanged("DemandAddAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandAddLeadTime {
            get {
                return this.DemandAddLeadTimeField;
            }
            set {
                if ((this.DemandAddLeadTimeField.Equals(value) != true)) {
                    this.DemandAddLeadTimeField = value;
                    this.RaisePropertyChanged("DemandAddLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandAutoAccept {
            get {
                return this.DemandAutoAcceptField;
            }
            set {
                if ((this.DemandAutoAcceptField.Equals(value) != true)) {
                    this.DemandAutoAcceptField = value;
                    this.RaisePropertyChanged("DemandAutoAccept");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCancelAction {
            get {
                return this.DemandCancelActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCancelActionField, value) != true)) {
                    this.DemandCancelActionField = value;
                    this.RaisePropertyChanged("DemandCancelAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandCancelLeadTime {
            get {
                return this.DemandCancelLeadTimeField;
            }
            set {
                if ((this.DemandCancelLeadTimeField.Equals(value) != true)) {
                    this.DemandCancelLeadTimeField = value;
                    this.RaisePropertyChanged("DemandCancelLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseAction {
            get {
                return this.DemandCapPromiseActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCapPromiseActionField, value) != true)) {
                    this.DemandCapPromiseActionField = value;
                    this.RaisePropertyChanged("DemandCapPromiseAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseDate {
            get {
                return this.DemandCapPromiseDateField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCapPromiseDateField, value) != true)) {
                    this.DemandCapPromiseDateField = value;
                    this.RaisePropertyChanged("DemandCapPromiseDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCapPromiseUpdate {
            get {
                return this.DemandCapPromiseUpdateField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCapPromiseUpdateField, value) != true)) {
                    this.DemandCapPromiseUpdateField = value;
                    this.RaisePropertyChanged("DemandCapPromiseUpdate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandChangeAction {
            get {
                return this.DemandChangeActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandChangeActionField, value) != true)) {
                    this.DemandChangeActionField = value;
                    this.RaisePropertyChanged("DemandChangeAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandChangeDateAction {
            get {
                return this.DemandChangeDateActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandChangeDateActionField, value) != true)) {
                    this.DemandChangeDateActionField = value;
                    this.RaisePropertyChanged("DemandChangeDateAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandChangeDateLeadTime {
            get {
                return this.DemandChangeDateLeadTimeField;
            }
            set {
                if ((this.DemandChangeDateLeadTimeField.Equals(value) != true)) {
                    this.DemandChangeDateLeadTimeField = value;
                    this.RaisePropertyChanged("DemandChangeDateLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandChangeLeadTime {
            get {
                return this.DemandChangeLeadTimeField;
            }
            set {
                if ((this.DemandChangeLeadTimeField.Equals(value) != true)) {
                    this.DemandChangeLeadTimeField = value;
                    this.RaisePropertyChanged("DemandChangeLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckCUMM {
            get {
                return this.DemandCheckCUMMField;
            }
            set {
                if ((this.DemandCheckCUMMField.Equals(value) != true)) {
                    this.DemandCheckCUMMField = value;
                    this.RaisePropertyChanged("DemandCheckCUMM");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckCUMMAction {
            get {
                return this.DemandCheckCUMMActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCheckCUMMActionField, value) != true)) {
                    this.DemandCheckCUMMActionField = value;
                    this.RaisePropertyChanged("DemandCheckCUMMAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckCfgAction {
            get {
                return this.DemandCheckCfgActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCheckCfgActionField, value) != true)) {
                    this.DemandCheckCfgActionField = value;
                    this.RaisePropertyChanged("DemandCheckCfgAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckConfig {
            get {
                return this.DemandCheckConfigField;
            }
            set {
                if ((this.DemandCheckConfigField.Equals(value) != true)) {
                    this.DemandCheckConfigField = value;
                    this.RaisePropertyChanged("DemandCheckConfig");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckForPart {
            get {
                return this.DemandCheckForPartField;
            }
            set {
                if ((this.DemandCheckForPartField.Equals(value) != true)) {
                    this.DemandCheckForPartField = value;
                    this.RaisePropertyChanged("DemandCheckForPart");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckForPartAction {
            get {
                return this.DemandCheckForPartActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCheckForPartActionField, value) != true)) {
                    this.DemandCheckForPartActionField = value;
                    this.RaisePropertyChanged("DemandCheckForPartAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCheckForRev {
            get {
                return this.DemandCheckForRevField;
            }
            set {
                if ((this.DemandCheckForRevField.Equals(value) != true)) {
                    this.DemandCheckForRevField = value;
                    this.RaisePropertyChanged("DemandCheckForRev");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandCheckForRevAction {
            get {
                return this.DemandCheckForRevActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandCheckForRevActionField, value) != true)) {
                    this.DemandCheckForRevActionField = value;
                    this.RaisePropertyChanged("DemandCheckForRevAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCloseNoMatch {
            get {
                return this.DemandCloseNoMatchField;
            }
            set {
                if ((this.DemandCloseNoMatchField.Equals(value) != true)) {
                    this.DemandCloseNoMatchField = value;
                    this.RaisePropertyChanged("DemandCloseNoMatch");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandCloseRejSkd {
            get {
                return this.DemandCloseRejSkdField;
            }
            set {
                if ((this.DemandCloseRejSkdField.Equals(value) != true)) {
                    this.DemandCloseRejSkdField = value;
                    this.RaisePropertyChanged("DemandCloseRejSkd");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandDateType {
            get {
                return this.DemandDateTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandDateTypeField, value) != true)) {
                    this.DemandDateTypeField = value;
                    this.RaisePropertyChanged("DemandDateType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandDayOfWeek {
            get {
                return this.DemandDayOfWeekField;
            }
            set {
                if ((this.DemandDayOfWeekField.Equals(value) != true)) {
                    this.DemandDayOfWeekField = value;
                    this.RaisePropertyChanged("DemandDayOfWeek");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandDeliveryDays {
            get {
                return this.DemandDeliveryDaysField;
            }
            set {
                if ((this.DemandDeliveryDaysField.Equals(value) != true)) {
                    this.DemandDeliveryDaysField = value;
                    this.RaisePropertyChanged("DemandDeliveryDays");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandNewLineAction {
            get {
                return this.DemandNewLineActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandNewLineActionField, value) != true)) {
                    this.DemandNewLineActionField = value;
                    this.RaisePropertyChanged("DemandNewLineAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandNewLineLeadTime {
            get {
                return this.DemandNewLineLeadTimeField;
            }
            set {
                if ((this.DemandNewLineLeadTimeField.Equals(value) != true)) {
                    this.DemandNewLineLeadTimeField = value;
                    this.RaisePropertyChanged("DemandNewLineLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandPricing {
            get {
                return this.DemandPricingField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandPricingField, value) != true)) {
                    this.DemandPricingField = value;
                    this.RaisePropertyChanged("DemandPricing");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandQtyChangeAction {
            get {
                return this.DemandQtyChangeActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandQtyChangeActionField, value) != true)) {
                    this.DemandQtyChangeActionField = value;
                    this.RaisePropertyChanged("DemandQtyChangeAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int DemandQtyChangeLeadTime {
            get {
                return this.DemandQtyChangeLeadTimeField;
            }
            set {
                if ((this.DemandQtyChangeLeadTimeField.Equals(value) != true)) {
                    this.DemandQtyChangeLeadTimeField = value;
                    this.RaisePropertyChanged("DemandQtyChangeLeadTime");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandSplitSched {
            get {
                return this.DemandSplitSchedField;
            }
            set {
                if ((this.DemandSplitSchedField.Equals(value) != true)) {
                    this.DemandSplitSchedField = value;
                    this.RaisePropertyChanged("DemandSplitSched");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandUnitPriceDiff {
            get {
                return this.DemandUnitPriceDiffField;
            }
            set {
                if ((this.DemandUnitPriceDiffField.Equals(value) != true)) {
                    this.DemandUnitPriceDiffField = value;
                    this.RaisePropertyChanged("DemandUnitPriceDiff");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandUnitPriceDiffAction {
            get {
                return this.DemandUnitPriceDiffActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandUnitPriceDiffActionField, value) != true)) {
                    this.DemandUnitPriceDiffActionField = value;
                    this.RaisePropertyChanged("DemandUnitPriceDiffAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandUseSysDate {
            get {
                return this.DemandUseSysDateField;
            }
            set {
                if ((this.DemandUseSysDateField.Equals(value) != true)) {
                    this.DemandUseSysDateField = value;
                    this.RaisePropertyChanged("DemandUseSysDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DirectDebiting {
            get {
                return this.DirectDebitingField;
            }
            set {
                if ((this.DirectDebitingField.Equals(value) != true)) {
                    this.DirectDebitingField = value;
                    this.RaisePropertyChanged("DirectDebiting");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DiscountPercent {
            get {
                return this.DiscountPercentField;
            }
            set {
                if ((this.DiscountPercentField.Equals(value) != true)) {
                    this.DiscountPercentField = value;
                    this.RaisePropertyChanged("DiscountPercent");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DiscountQualifier {
            get {
                return this.DiscountQualifierField;
            }
            set {
                if ((object.ReferenceEquals(this.DiscountQualifierField, value) != true)) {
                    this.DiscountQualifierField = value;
                    this.RaisePropertyChanged("DiscountQualifier");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayCustomerType {
            get {
                return this.DisplayCustomerTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayCustomerTypeField, value) != true)) {
                    this.DisplayCustomerTypeField = value;
                    this.RaisePropertyChanged("DisplayCustomerType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayHold {
            get {
                return this.DisplayHoldField;
            }
            set {
                if ((object.ReferenceEquals(this.DisplayHoldField, value) != true)) {
                    this.DisplayHoldField = value;
                    this.RaisePropertyChanged("DisplayHold");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DmdCheckPartialShip {
            get {
                return this.DmdCheckPartialShipField;
            }
            set {
                if ((this.DmdCheckPartialShipField.Equals(value) != true)) {
                    this.DmdCheckPartialShipField = value;
                    this.RaisePropertyChanged("DmdCheckPartialShip");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DmdCheckShipAction {
            get {
                return this.DmdCheckShipActionField;
            }
            set {
                if ((object.ReferenceEquals(this.DmdCheckShipActionField, value) != true)) {
                    this.DmdCheckShipActionField = value;
                    this.RaisePropertyChanged("DmdCheckShipAction");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocGlobalCreditLimit {
            get {
                return this.DocGlobalCreditLimitField;
            }
            set {
                if ((this.DocGlobalCreditLimitField.Equals(value) != true)) {
                    this.DocGlobalCreditLimitField = value;
                    this.RaisePropertyChanged("DocGlobalCreditLimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocGlobalPILimit {
            get {
                return this.DocGlobalPILimitField;
            }
            set {
                if ((this.DocGlobalPILimitField.Equals(value) != true)) {
                    this.DocGlobalPILimitField = value;
                    this.RaisePropertyChanged("DocGlobalPILimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool DocOnly {
            get {
                return this.DocOnlyField;
            }
            set {
                if ((this.DocOnlyField.Equals(value) != true)) {
                    this.DocOnlyField = value;
                    this.RaisePropertyChanged("DocOnly");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string DueDateCriteria {
            get {
                return this.DueDateCriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.DueDateCriteriaField, value) != true)) {
                    this.DueDateCriteriaField = value;
                    this.RaisePropertyChanged("DueDateCriteria");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string EDICode {
            get {
                return this.EDICodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EDICodeField, value) != true)) {
                    this.EDICodeField = value;
                    this.RaisePropertyChanged("EDICode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool EDITest {
            get {
                return this.EDITestField;
            }
            set {
                if ((this.EDITestField.Equals(value) != true)) {
                    this.EDITestField = value;
                    this.RaisePropertyChanged("EDITest");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string EDITranslator {
            get {
                return this.EDITranslatorField;
            }
            set {
                if ((object.ReferenceEquals(this.EDITranslatorField, value) != true)) {
                    this.EDITranslatorField = value;
                    this.RaisePropertyChanged("EDITranslator");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string EMailAddress {
            get {
                return this.EMailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EMailAddressField, value) != true)) {
                    this.EMailAddressField = value;
                    this.RaisePropertyChanged("EMailAddress");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ERSOrder {
            get {
                return this.ERSOrderField;
            }
            set {
                if ((this.ERSOrderField.Equals(value) != true)) {
                    this.ERSOrderField = value;
                    this.RaisePropertyChanged("ERSOrder");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ETCAddrChg {
            get {
                return this.ETCAddrChgField;
            }
            set {
                if ((this.ETCAddrChgField.Equals(value) != true)) {
                    this.ETCAddrChgField = value;
                    this.RaisePropertyChanged("ETCAddrChg");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int EarlyBuffer {
            get {
                return this.EarlyBufferField;
            }
            set {
                if ((this.EarlyBufferField.Equals(value) != true)) {
                    this.EarlyBufferField = value;
                    this.RaisePropertyChanged("EarlyBuffer");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EstDate {
            get {
                return this.EstDateField;
            }
            set {
                if ((this.EstDateField.Equals(value) != true)) {
                    this.EstDateField = value;
                    this.RaisePropertyChanged("EstDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExcFromVal {
            get {
                return this.ExcFromValField;
            }
            set {
                if ((this.ExcFromValField.Equals(value) != true)) {
                    this.ExcFromValField = value;
                    this.RaisePropertyChanged("ExcFromVal");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtID {
            get {
                return this.ExtIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtIDField, value) != true)) {
                    this.ExtIDField = value;
                    this.RaisePropertyChanged("ExtID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExternalDeliveryNote {
            get {
                return this.ExternalDeliveryNoteField;
            }
            set {
                if ((this.ExternalDeliveryNoteField.Equals(value) != true)) {
                    this.ExternalDeliveryNoteField = value;
                    this.RaisePropertyChanged("ExternalDeliveryNote");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalID {
            get {
                return this.ExternalIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalIDField, value) != true)) {
                    this.ExternalIDField = value;
                    this.RaisePropertyChanged("ExternalID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress1 {
            get {
                return this.FFAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.FFAddress1Field, value) != true)) {
                    this.FFAddress1Field = value;
                    this.RaisePropertyChanged("FFAddress1");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress2 {
            get {
                return this.FFAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.FFAddress2Field, value) != true)) {
                    this.FFAddress2Field = value;
                    this.RaisePropertyChanged("FFAddress2");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFAddress3 {
            get {
                return this.FFAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.FFAddress3Field, value) != true)) {
                    this.FFAddress3Field = value;
                    this.RaisePropertyChanged("FFAddress3");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCity {
            get {
                return this.FFCityField;
            }
            set {
                if ((object.ReferenceEquals(this.FFCityField, value) != true)) {
                    this.FFCityField = value;
                    this.RaisePropertyChanged("FFCity");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCompName {
            get {
                return this.FFCompNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FFCompNameField, value) != true)) {
                    this.FFCompNameField = value;
                    this.RaisePropertyChanged("FFCompName");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFContact {
            get {
                return this.FFContactField;
            }
            set {
                if ((object.ReferenceEquals(this.FFContactField, value) != true)) {
                    this.FFContactField = value;
                    this.RaisePropertyChanged("FFContact");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFCountry {
            get {
                return this.FFCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.FFCountryField, value) != true)) {
                    this.FFCountryField = value;
                    this.RaisePropertyChanged("FFCountry");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int FFCountryNum {
            get {
                return this.FFCountryNumField;
            }
            set {
                if ((this.FFCountryNumField.Equals(value) != true)) {
                    this.FFCountryNumField = value;
                    this.RaisePropertyChanged("FFCountryNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFID {
            get {
                return this.FFIDField;
            }
            set {
                if ((object.ReferenceEquals(this.FFIDField, value) != true)) {
                    this.FFIDField = value;
                    this.RaisePropertyChanged("FFID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFPhoneNum {
            get {
                return this.FFPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.FFPhoneNumField, value) != true)) {
                    this.FFPhoneNumField = value;
                    this.RaisePropertyChanged("FFPhoneNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFState {
            get {
                return this.FFStateField;
            }
            set {
                if ((object.ReferenceEquals(this.FFStateField, value) != true)) {
                    this.FFStateField = value;
                    this.RaisePropertyChanged("FFState");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FFZip {
            get {
                return this.FFZipField;
            }
            set {
                if ((object.ReferenceEquals(this.FFZipField, value) != true)) {
                    this.FFZipField = value;
                    this.RaisePropertyChanged("FFZip");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FaxNum {
            get {
                return this.FaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxNumField, value) != true)) {
                    this.FaxNumField = value;
                    this.RaisePropertyChanged("FaxNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool FinCharges {
            get {
                return this.FinChargesField;
            }
            set {
                if ((this.FinChargesField.Equals(value) != true)) {
                    this.FinChargesField = value;
                    this.RaisePropertyChanged("FinCharges");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string FormatStr {
            get {
                return this.FormatStrField;
            }
            set {
                if ((object.ReferenceEquals(this.FormatStrField, value) != true)) {
                    this.FormatStrField = value;
                    this.RaisePropertyChanged("FormatStr");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GlbCompany {
            get {
                return this.GlbCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbCompanyField, value) != true)) {
                    this.GlbCompanyField = value;
                    this.RaisePropertyChanged("GlbCompany");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GlbCustID {
            get {
                return this.GlbCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.GlbCustIDField, value) != true)) {
                    this.GlbCustIDField = value;
                    this.RaisePropertyChanged("GlbCustID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int GlbCustNum {
            get {
                return this.GlbCustNumField;
            }
            set {
                if ((this.GlbCustNumField.Equals(value) != true)) {
                    this.GlbCustNumField = value;
                    this.RaisePropertyChanged("GlbCustNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbNACreditIsShare {
            get {
                return this.GlbNACreditIsShareField;
            }
            set {
                if ((this.GlbNACreditIsShareField.Equals(value) != true)) {
                    this.GlbNACreditIsShareField = value;
                    this.RaisePropertyChanged("GlbNACreditIsShare");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNACreditSharedPrc {
            get {
                return this.GlbNACreditSharedPrcField;
            }
            set {
                if ((this.GlbNACreditSharedPrcField.Equals(value) != true)) {
                    this.GlbNACreditSharedPrcField = value;
                    this.RaisePropertyChanged("GlbNACreditSharedPrc");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlbNAParentCreditIsUsed {
            get {
                return this.GlbNAParentCreditIsUsedField;
            }
            set {
                if ((this.GlbNAParentCreditIsUsedField.Equals(value) != true)) {
                    this.GlbNAParentCreditIsUsedField = value;
                    this.RaisePropertyChanged("GlbNAParentCreditIsUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentCreditPrc {
            get {
                return this.GlbNAParentCreditPrcField;
            }
            set {
                if ((this.GlbNAParentCreditPrcField.Equals(value) != true)) {
                    this.GlbNAParentCreditPrcField = value;
                    this.RaisePropertyChanged("GlbNAParentCreditPrc");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNAParentsCreditUsed {
            get {
                return this.GlbNAParentsCreditUsedField;
            }
            set {
                if ((this.GlbNAParentsCreditUsedField.Equals(value) != true)) {
                    this.GlbNAParentsCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNAParentsCreditUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlbNASharedCreditUsed {
            get {
                return this.GlbNASharedCreditUsedField;
            }
            set {
                if ((this.GlbNASharedCreditUsedField.Equals(value) != true)) {
                    this.GlbNASharedCreditUsedField = value;
                    this.RaisePropertyChanged("GlbNASharedCreditUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCredIncOrd {
            get {
                return this.GlobalCredIncOrdField;
            }
            set {
                if ((this.GlobalCredIncOrdField.Equals(value) != true)) {
                    this.GlobalCredIncOrdField = value;
                    this.RaisePropertyChanged("GlobalCredIncOrd");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCredIncPI {
            get {
                return this.GlobalCredIncPIField;
            }
            set {
                if ((this.GlobalCredIncPIField.Equals(value) != true)) {
                    this.GlobalCredIncPIField = value;
                    this.RaisePropertyChanged("GlobalCredIncPI");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCreditHold {
            get {
                return this.GlobalCreditHoldField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalCreditHoldField, value) != true)) {
                    this.GlobalCreditHoldField = value;
                    this.RaisePropertyChanged("GlobalCreditHold");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlobalCreditLimit {
            get {
                return this.GlobalCreditLimitField;
            }
            set {
                if ((this.GlobalCreditLimitField.Equals(value) != true)) {
                    this.GlobalCreditLimitField = value;
                    this.RaisePropertyChanged("GlobalCreditLimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GlobalCurrencyCode {
            get {
                return this.GlobalCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GlobalCurrencyCodeField, value) != true)) {
                    this.GlobalCurrencyCodeField = value;
                    this.RaisePropertyChanged("GlobalCurrencyCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalCust {
            get {
                return this.GlobalCustField;
            }
            set {
                if ((this.GlobalCustField.Equals(value) != true)) {
                    this.GlobalCustField = value;
                    this.RaisePropertyChanged("GlobalCust");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool GlobalLock {
            get {
                return this.GlobalLockField;
            }
            set {
                if ((this.GlobalLockField.Equals(value) != true)) {
                    this.GlobalLockField = value;
                    this.RaisePropertyChanged("GlobalLock");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal GlobalPILimit {
            get {
                return this.GlobalPILimitField;
            }
            set {
                if ((this.GlobalPILimitField.Equals(value) != true)) {
                    this.GlobalPILimitField = value;
                    this.RaisePropertyChanged("GlobalPILimit");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GroundType {
            get {
                return this.GroundTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.GroundTypeField, value) != true)) {
                    this.GroundTypeField = value;
                    this.RaisePropertyChanged("GroundType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupCode {
            get {
                return this.GroupCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.GroupCodeField, value) != true)) {
                    this.GroupCodeField = value;
                    this.RaisePropertyChanged("GroupCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasBank {
            get {
                return this.HasBankField;
            }
            set {
                if ((this.HasBankField.Equals(value) != true)) {
                    this.HasBankField = value;
                    this.RaisePropertyChanged("HasBank");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool Hazmat {
            get {
                return this.HazmatField;
            }
            set {
                if ((this.HazmatField.Equals(value) != true)) {
                    this.HazmatField = value;
                    this.RaisePropertyChanged("Hazmat");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ICCode {
            get {
                return this.ICCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ICCodeField, value) != true)) {
                    this.ICCodeField = value;
                    this.RaisePropertyChanged("ICCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ICCust {
            get {
                return this.ICCustField;
            }
            set {
                if ((this.ICCustField.Equals(value) != true)) {
                    this.ICCustField = value;
                    this.RaisePropertyChanged("ICCust");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ICTrader {
            get {
                return this.ICTraderField;
            }
            set {
                if ((this.ICTraderField.Equals(value) != true)) {
                    this.ICTraderField = value;
                    this.RaisePropertyChanged("ICTrader");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool IndividualPackIDs {
            get {
                return this.IndividualPackIDsField;
            }
            set {
                if ((this.IndividualPackIDsField.Equals(value) != true)) {
                    this.IndividualPackIDsField = value;
                    this.RaisePropertyChanged("IndividualPackIDs");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool IntrntlShip {
            get {
                return this.IntrntlShipField;
            }
            set {
                if ((this.IntrntlShipField.Equals(value) != true)) {
                    this.IntrntlShipField = value;
                    this.RaisePropertyChanged("IntrntlShip");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvPerPackLine {
            get {
                return this.InvPerPackLineField;
            }
            set {
                if ((this.InvPerPackLineField.Equals(value) != true)) {
                    this.InvPerPackLineField = value;
                    this.RaisePropertyChanged("InvPerPackLine");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string LangNameID {
            get {
                return this.LangNameIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LangNameIDField, value) != true)) {
                    this.LangNameIDField = value;
                    this.RaisePropertyChanged("LangNameID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int LateBuffer {
            get {
                return this.LateBufferField;
            }
            set {
                if ((this.LateBufferField.Equals(value) != true)) {
                    this.LateBufferField = value;
                    this.RaisePropertyChanged("LateBuffer");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string LegalName {
            get {
                return this.LegalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LegalNameField, value) != true)) {
                    this.LegalNameField = value;
                    this.RaisePropertyChanged("LegalName");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool LetterOfInstr {
            get {
                return this.LetterOfInstrField;
            }
            set {
                if ((this.LetterOfInstrField.Equals(value) != true)) {
                    this.LetterOfInstrField = value;
                    this.RaisePropertyChanged("LetterOfInstr");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string LinkCustID {
            get {
                return this.LinkCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkCustIDField, value) != true)) {
                    this.LinkCustIDField = value;
                    this.RaisePropertyChanged("LinkCustID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkPortNum {
            get {
                return this.LinkPortNumField;
            }
            set {
                if ((this.LinkPortNumField.Equals(value) != true)) {
                    this.LinkPortNumField = value;
                    this.RaisePropertyChanged("LinkPortNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ManagedVendID {
            get {
                return this.ManagedVendIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ManagedVendIDField, value) != true)) {
                    this.ManagedVendIDField = value;
                    this.RaisePropertyChanged("ManagedVendID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int ManagedVendNum {
            get {
                return this.ManagedVendNumField;
            }
            set {
                if ((this.ManagedVendNumField.Equals(value) != true)) {
                    this.ManagedVendNumField = value;
                    this.RaisePropertyChanged("ManagedVendNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkUpID {
            get {
                return this.MarkUpIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkUpIDField, value) != true)) {
                    this.MarkUpIDField = value;
                    this.RaisePropertyChanged("MarkUpID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string MiscCashRecITCode {
            get {
                return this.MiscCashRecITCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MiscCashRecITCodeField, value) != true)) {
                    this.MiscCashRecITCodeField = value;
                    this.RaisePropertyChanged("MiscCashRecITCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool NACreditIsShare {
            get {
                return this.NACreditIsShareField;
            }
            set {
                if ((this.NACreditIsShareField.Equals(value) != true)) {
                    this.NACreditIsShareField = value;
                    this.RaisePropertyChanged("NACreditIsShare");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string NACreditPreferenceList {
            get {
                return this.NACreditPreferenceListField;
            }
            set {
                if ((object.ReferenceEquals(this.NACreditPreferenceListField, value) != true)) {
                    this.NACreditPreferenceListField = value;
                    this.RaisePropertyChanged("NACreditPreferenceList");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NACreditSharedPrc {
            get {
                return this.NACreditSharedPrcField;
            }
            set {
                if ((this.NACreditSharedPrcField.Equals(value) != true)) {
                    this.NACreditSharedPrcField = value;
                    this.RaisePropertyChanged("NACreditSharedPrc");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NACreditUpdate {
            get {
                return this.NACreditUpdateField;
            }
            set {
                if ((this.NACreditUpdateField.Equals(value) != true)) {
                    this.NACreditUpdateField = value;
                    this.RaisePropertyChanged("NACreditUpdate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAOwnCreditUsed {
            get {
                return this.NAOwnCreditUsedField;
            }
            set {
                if ((this.NAOwnCreditUsedField.Equals(value) != true)) {
                    this.NAOwnCreditUsedField = value;
                    this.RaisePropertyChanged("NAOwnCreditUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool NAParentCreditIsUsed {
            get {
                return this.NAParentCreditIsUsedField;
            }
            set {
                if ((this.NAParentCreditIsUsedField.Equals(value) != true)) {
                    this.NAParentCreditIsUsedField = value;
                    this.RaisePropertyChanged("NAParentCreditIsUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentCreditPrc {
            get {
                return this.NAParentCreditPrcField;
            }
            set {
                if ((this.NAParentCreditPrcField.Equals(value) != true)) {
                    this.NAParentCreditPrcField = value;
                    this.RaisePropertyChanged("NAParentCreditPrc");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NAParentsCreditUsed {
            get {
                return this.NAParentsCreditUsedField;
            }
            set {
                if ((this.NAParentsCreditUsedField.Equals(value) != true)) {
                    this.NAParentsCreditUsedField = value;
                    this.RaisePropertyChanged("NAParentsCreditUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string NARlsClassCode {
            get {
                return this.NARlsClassCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NARlsClassCodeField, value) != true)) {
                    this.NARlsClassCodeField = value;
                    this.RaisePropertyChanged("NARlsClassCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal NASharedCreditUsed {
            get {
                return this.NASharedCreditUsedField;
            }
            set {
                if ((this.NASharedCreditUsedField.Equals(value) != true)) {
                    this.NASharedCreditUsedField = value;
                    this.RaisePropertyChanged("NASharedCreditUsed");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool NoContact {
            get {
                return this.NoContactField;
            }
            set {
                if ((this.NoContactField.Equals(value) != true)) {
                    this.NoContactField = value;
                    this.RaisePropertyChanged("NoContact");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool NonStdPkg {
            get {
                return this.NonStdPkgField;
            }
            set {
                if ((this.NonStdPkgField.Equals(value) != true)) {
                    this.NonStdPkgField = value;
                    this.RaisePropertyChanged("NonStdPkg");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string NotifyEMail {
            get {
                return this.NotifyEMailField;
            }
            set {
                if ((object.ReferenceEquals(this.NotifyEMailField, value) != true)) {
                    this.NotifyEMailField = value;
                    this.RaisePropertyChanged("NotifyEMail");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotifyFlag {
            get {
                return this.NotifyFlagField;
            }
            set {
                if ((this.NotifyFlagField.Equals(value) != true)) {
                    this.NotifyFlagField = value;
                    this.RaisePropertyChanged("NotifyFlag");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSSaveAs {
            get {
                return this.OTSSaveAsField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSSaveAsField, value) != true)) {
                    this.OTSSaveAsField = value;
                    this.RaisePropertyChanged("OTSSaveAs");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSmartString {
            get {
                return this.OTSmartStringField;
            }
            set {
                if ((this.OTSmartStringField.Equals(value) != true)) {
                    this.OTSmartStringField = value;
                    this.RaisePropertyChanged("OTSmartString");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCompany {
            get {
                return this.OldCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.OldCompanyField, value) != true)) {
                    this.OldCompanyField = value;
                    this.RaisePropertyChanged("OldCompany");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string OldCustID {
            get {
                return this.OldCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OldCustIDField, value) != true)) {
                    this.OldCustIDField = value;
                    this.RaisePropertyChanged("OldCustID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int OldCustNum {
            get {
                return this.OldCustNumField;
            }
            set {
                if ((this.OldCustNumField.Equals(value) != true)) {
                    this.OldCustNumField = value;
                    this.RaisePropertyChanged("OldCustNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OneInvPerPS {
            get {
                return this.OneInvPerPSField;
            }
            set {
                if ((this.OneInvPerPSField.Equals(value) != true)) {
                    this.OneInvPerPSField = value;
                    this.RaisePropertyChanged("OneInvPerPS");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderHoldForReview {
            get {
                return this.OrderHoldForReviewField;
            }
            set {
                if ((this.OrderHoldForReviewField.Equals(value) != true)) {
                    this.OrderHoldForReviewField = value;
                    this.RaisePropertyChanged("OrderHoldForReview");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string OrgRegCode {
            get {
                return this.OrgRegCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OrgRegCodeField, value) != true)) {
                    this.OrgRegCodeField = value;
                    this.RaisePropertyChanged("OrgRegCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string OurBankCode {
            get {
                return this.OurBankCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OurBankCodeField, value) != true)) {
                    this.OurBankCodeField = value;
                    this.RaisePropertyChanged("OurBankCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideCarrier {
            get {
                return this.OverrideCarrierField;
            }
            set {
                if ((this.OverrideCarrierField.Equals(value) != true)) {
                    this.OverrideCarrierField = value;
                    this.RaisePropertyChanged("OverrideCarrier");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideRlsClass {
            get {
                return this.OverrideRlsClassField;
            }
            set {
                if ((this.OverrideRlsClassField.Equals(value) != true)) {
                    this.OverrideRlsClassField = value;
                    this.RaisePropertyChanged("OverrideRlsClass");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverrideService {
            get {
                return this.OverrideServiceField;
            }
            set {
                if ((this.OverrideServiceField.Equals(value) != true)) {
                    this.OverrideServiceField = value;
                    this.RaisePropertyChanged("OverrideService");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PBTerms {
            get {
                return this.PBTermsField;
            }
            set {
                if ((this.PBTermsField.Equals(value) != true)) {
                    this.PBTermsField = value;
                    this.RaisePropertyChanged("PBTerms");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PICreditTotal {
            get {
                return this.PICreditTotalField;
            }
            set {
                if ((this.PICreditTotalField.Equals(value) != true)) {
                    this.PICreditTotalField = value;
                    this.RaisePropertyChanged("PICreditTotal");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PMUID {
            get {
                return this.PMUIDField;
            }
            set {
                if ((this.PMUIDField.Equals(value) != true)) {
                    this.PMUIDField = value;
                    this.RaisePropertyChanged("PMUID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int ParentCustNum {
            get {
                return this.ParentCustNumField;
            }
            set {
                if ((this.ParentCustNumField.Equals(value) != true)) {
                    this.ParentCustNumField = value;
                    this.RaisePropertyChanged("ParentCustNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartPayment {
            get {
                return this.PartPaymentField;
            }
            set {
                if ((this.PartPaymentField.Equals(value) != true)) {
                    this.PartPaymentField = value;
                    this.RaisePropertyChanged("PartPayment");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string PendingTerritoryID {
            get {
                return this.PendingTerritoryIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PendingTerritoryIDField, value) != true)) {
                    this.PendingTerritoryIDField = value;
                    this.RaisePropertyChanged("PendingTerritoryID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool PeriodicBilling {
            get {
                return this.PeriodicBillingField;
            }
            set {
                if ((this.PeriodicBillingField.Equals(value) != true)) {
                    this.PeriodicBillingField = value;
                    this.RaisePropertyChanged("PeriodicBilling");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PeriodicityCode {
            get {
                return this.PeriodicityCodeField;
            }
            set {
                if ((this.PeriodicityCodeField.Equals(value) != true)) {
                    this.PeriodicityCodeField = value;
                    this.RaisePropertyChanged("PeriodicityCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNum {
            get {
                return this.PhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumField, value) != true)) {
                    this.PhoneNumField = value;
                    this.RaisePropertyChanged("PhoneNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredBank {
            get {
                return this.PreferredBankField;
            }
            set {
                if ((object.ReferenceEquals(this.PreferredBankField, value) != true)) {
                    this.PreferredBankField = value;
                    this.RaisePropertyChanged("PreferredBank");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PriceTolerance {
            get {
                return this.PriceToleranceField;
            }
            set {
                if ((this.PriceToleranceField.Equals(value) != true)) {
                    this.PriceToleranceField = value;
                    this.RaisePropertyChanged("PriceTolerance");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimBCon {
            get {
                return this.PrimBConField;
            }
            set {
                if ((this.PrimBConField.Equals(value) != true)) {
                    this.PrimBConField = value;
                    this.RaisePropertyChanged("PrimBCon");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimPCon {
            get {
                return this.PrimPConField;
            }
            set {
                if ((this.PrimPConField.Equals(value) != true)) {
                    this.PrimPConField = value;
                    this.RaisePropertyChanged("PrimPCon");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int PrimSCon {
            get {
                return this.PrimSConField;
            }
            set {
                if ((this.PrimSConField.Equals(value) != true)) {
                    this.PrimSConField = value;
                    this.RaisePropertyChanged("PrimSCon");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintAck {
            get {
                return this.PrintAckField;
            }
            set {
                if ((this.PrintAckField.Equals(value) != true)) {
                    this.PrintAckField = value;
                    this.RaisePropertyChanged("PrintAck");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintLabels {
            get {
                return this.PrintLabelsField;
            }
            set {
                if ((this.PrintLabelsField.Equals(value) != true)) {
                    this.PrintLabelsField = value;
                    this.RaisePropertyChanged("PrintLabels");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrintStatements {
            get {
                return this.PrintStatementsField;
            }
            set {
                if ((this.PrintStatementsField.Equals(value) != true)) {
                    this.PrintStatementsField = value;
                    this.RaisePropertyChanged("PrintStatements");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string RACode {
            get {
                return this.RACodeField;
            }
            set {
                if ((object.ReferenceEquals(this.RACodeField, value) != true)) {
                    this.RACodeField = value;
                    this.RaisePropertyChanged("RACode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string RebateForm {
            get {
                return this.RebateFormField;
            }
            set {
                if ((object.ReferenceEquals(this.RebateFormField, value) != true)) {
                    this.RebateFormField = value;
                    this.RaisePropertyChanged("RebateForm");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int RebateVendorNum {
            get {
                return this.RebateVendorNumField;
            }
            set {
                if ((this.RebateVendorNumField.Equals(value) != true)) {
                    this.RebateVendorNumField = value;
                    this.RaisePropertyChanged("RebateVendorNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string RefNotes {
            get {
                return this.RefNotesField;
            }
            set {
                if ((object.ReferenceEquals(this.RefNotesField, value) != true)) {
                    this.RefNotesField = value;
                    this.RaisePropertyChanged("RefNotes");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ReminderCode {
            get {
                return this.ReminderCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReminderCodeField, value) != true)) {
                    this.ReminderCodeField = value;
                    this.RaisePropertyChanged("ReminderCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResDelivery {
            get {
                return this.ResDeliveryField;
            }
            set {
                if ((this.ResDeliveryField.Equals(value) != true)) {
                    this.ResDeliveryField = value;
                    this.RaisePropertyChanged("ResDelivery");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ResaleID {
            get {
                return this.ResaleIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ResaleIDField, value) != true)) {
                    this.ResaleIDField = value;
                    this.RaisePropertyChanged("ResaleID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ReservePriorityCode {
            get {
                return this.ReservePriorityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ReservePriorityCodeField, value) != true)) {
                    this.ReservePriorityCodeField = value;
                    this.RaisePropertyChanged("ReservePriorityCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool RfqAttachAllow {
            get {
                return this.RfqAttachAllowField;
            }
            set {
                if ((this.RfqAttachAllowField.Equals(value) != true)) {
                    this.RfqAttachAllowField = value;
                    this.RaisePropertyChanged("RfqAttachAllow");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int SICCode {
            get {
                return this.SICCodeField;
            }
            set {
                if ((this.SICCodeField.Equals(value) != true)) {
                    this.SICCodeField = value;
                    this.RaisePropertyChanged("SICCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SOCreditTotal {
            get {
                return this.SOCreditTotalField;
            }
            set {
                if ((this.SOCreditTotalField.Equals(value) != true)) {
                    this.SOCreditTotalField = value;
                    this.RaisePropertyChanged("SOCreditTotal");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesRepCode {
            get {
                return this.SalesRepCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesRepCodeField, value) != true)) {
                    this.SalesRepCodeField = value;
                    this.RaisePropertyChanged("SalesRepCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool SatDelivery {
            get {
                return this.SatDeliveryField;
            }
            set {
                if ((this.SatDeliveryField.Equals(value) != true)) {
                    this.SatDeliveryField = value;
                    this.RaisePropertyChanged("SatDelivery");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool SatPickup {
            get {
                return this.SatPickupField;
            }
            set {
                if ((this.SatPickupField.Equals(value) != true)) {
                    this.SatPickupField = value;
                    this.RaisePropertyChanged("SatPickup");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServAOD {
            get {
                return this.ServAODField;
            }
            set {
                if ((this.ServAODField.Equals(value) != true)) {
                    this.ServAODField = value;
                    this.RaisePropertyChanged("ServAOD");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServAlert {
            get {
                return this.ServAlertField;
            }
            set {
                if ((this.ServAlertField.Equals(value) != true)) {
                    this.ServAlertField = value;
                    this.RaisePropertyChanged("ServAlert");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServAuthNum {
            get {
                return this.ServAuthNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ServAuthNumField, value) != true)) {
                    this.ServAuthNumField = value;
                    this.RaisePropertyChanged("ServAuthNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ServDeliveryDate {
            get {
                return this.ServDeliveryDateField;
            }
            set {
                if ((this.ServDeliveryDateField.Equals(value) != true)) {
                    this.ServDeliveryDateField = value;
                    this.RaisePropertyChanged("ServDeliveryDate");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServHomeDel {
            get {
                return this.ServHomeDelField;
            }
            set {
                if ((this.ServHomeDelField.Equals(value) != true)) {
                    this.ServHomeDelField = value;
                    this.RaisePropertyChanged("ServHomeDel");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServInstruct {
            get {
                return this.ServInstructField;
            }
            set {
                if ((object.ReferenceEquals(this.ServInstructField, value) != true)) {
                    this.ServInstructField = value;
                    this.RaisePropertyChanged("ServInstruct");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServPOD {
            get {
                return this.ServPODField;
            }
            set {
                if ((this.ServPODField.Equals(value) != true)) {
                    this.ServPODField = value;
                    this.RaisePropertyChanged("ServPOD");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServPhone {
            get {
                return this.ServPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.ServPhoneField, value) != true)) {
                    this.ServPhoneField = value;
                    this.RaisePropertyChanged("ServPhone");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef1 {
            get {
                return this.ServRef1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ServRef1Field, value) != true)) {
                    this.ServRef1Field = value;
                    this.RaisePropertyChanged("ServRef1");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef2 {
            get {
                return this.ServRef2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ServRef2Field, value) != true)) {
                    this.ServRef2Field = value;
                    this.RaisePropertyChanged("ServRef2");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef3 {
            get {
                return this.ServRef3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ServRef3Field, value) != true)) {
                    this.ServRef3Field = value;
                    this.RaisePropertyChanged("ServRef3");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef4 {
            get {
                return this.ServRef4Field;
            }
            set {
                if ((object.ReferenceEquals(this.ServRef4Field, value) != true)) {
                    this.ServRef4Field = value;
                    this.RaisePropertyChanged("ServRef4");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ServRef5 {
            get {
                return this.ServRef5Field;
            }
            set {
                if ((object.ReferenceEquals(this.ServRef5Field, value) != true)) {
                    this.ServRef5Field = value;
                    this.RaisePropertyChanged("ServRef5");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServRelease {
            get {
                return this.ServReleaseField;
            }
            set {
                if ((this.ServReleaseField.Equals(value) != true)) {
                    this.ServReleaseField = value;
                    this.RaisePropertyChanged("ServRelease");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServSatDelivery {
            get {
                return this.ServSatDeliveryField;
            }
            set {
                if ((this.ServSatDeliveryField.Equals(value) != true)) {
                    this.ServSatDeliveryField = value;
                    this.RaisePropertyChanged("ServSatDelivery");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServSatPickup {
            get {
                return this.ServSatPickupField;
            }
            set {
                if ((this.ServSatPickupField.Equals(value) != true)) {
                    this.ServSatPickupField = value;
                    this.RaisePropertyChanged("ServSatPickup");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServSignature {
            get {
                return this.ServSignatureField;
            }
            set {
                if ((this.ServSignatureField.Equals(value) != true)) {
                    this.ServSignatureField = value;
                    this.RaisePropertyChanged("ServSignature");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipExprtDeclartn {
            get {
                return this.ShipExprtDeclartnField;
            }
            set {
                if ((this.ShipExprtDeclartnField.Equals(value) != true)) {
                    this.ShipExprtDeclartnField = value;
                    this.RaisePropertyChanged("ShipExprtDeclartn");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToNum {
            get {
                return this.ShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToNumField, value) != true)) {
                    this.ShipToNumField = value;
                    this.RaisePropertyChanged("ShipToNum");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToTerrList {
            get {
                return this.ShipToTerrListField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToTerrListField, value) != true)) {
                    this.ShipToTerrListField = value;
                    this.RaisePropertyChanged("ShipToTerrList");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaCode {
            get {
                return this.ShipViaCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipViaCodeField, value) != true)) {
                    this.ShipViaCodeField = value;
                    this.RaisePropertyChanged("ShipViaCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingQualifier {
            get {
                return this.ShippingQualifierField;
            }
            set {
                if ((object.ReferenceEquals(this.ShippingQualifierField, value) != true)) {
                    this.ShippingQualifierField = value;
                    this.RaisePropertyChanged("ShippingQualifier");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool Skipped {
            get {
                return this.SkippedField;
            }
            set {
                if ((this.SkippedField.Equals(value) != true)) {
                    this.SkippedField = value;
                    this.RaisePropertyChanged("Skipped");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string State {
            get {
                return this.StateField;
            }
            set {
                if ((object.ReferenceEquals(this.StateField, value) != true)) {
                    this.StateField = value;
                    this.RaisePropertyChanged("State");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public long SysRevID {
            get {
                return this.SysRevIDField;
            }
            set {
                if ((this.SysRevIDField.Equals(value) != true)) {
                    this.SysRevIDField = value;
                    this.RaisePropertyChanged("SysRevID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string THBranchID {
            get {
                return this.THBranchIDField;
            }
            set {
                if ((object.ReferenceEquals(this.THBranchIDField, value) != true)) {
                    this.THBranchIDField = value;
                    this.RaisePropertyChanged("THBranchID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxAuthorityCode {
            get {
                return this.TaxAuthorityCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxAuthorityCodeField, value) != true)) {
                    this.TaxAuthorityCodeField = value;
                    this.RaisePropertyChanged("TaxAuthorityCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxExempt {
            get {
                return this.TaxExemptField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxExemptField, value) != true)) {
                    this.TaxExemptField = value;
                    this.RaisePropertyChanged("TaxExempt");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxMethod {
            get {
                return this.TaxMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxMethodField, value) != true)) {
                    this.TaxMethodField = value;
                    this.RaisePropertyChanged("TaxMethod");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegReason {
            get {
                return this.TaxRegReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegReasonField, value) != true)) {
                    this.TaxRegReasonField = value;
                    this.RaisePropertyChanged("TaxRegReason");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCode {
            get {
                return this.TaxRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegionCodeField, value) != true)) {
                    this.TaxRegionCodeField = value;
                    this.RaisePropertyChanged("TaxRegionCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public int TaxRoundRule {
            get {
                return this.TaxRoundRuleField;
            }
            set {
                if ((this.TaxRoundRuleField.Equals(value) != true)) {
                    this.TaxRoundRuleField = value;
                    this.RaisePropertyChanged("TaxRoundRule");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TermsCode {
            get {
                return this.TermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.TermsCodeField, value) != true)) {
                    this.TermsCodeField = value;
                    this.RaisePropertyChanged("TermsCode");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryID {
            get {
                return this.TerritoryIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TerritoryIDField, value) != true)) {
                    this.TerritoryIDField = value;
                    this.RaisePropertyChanged("TerritoryID");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryLock {
            get {
                return this.TerritoryLockField;
            }
            set {
                if ((this.TerritoryLockField.Equals(value) != true)) {
                    this.TerritoryLockField = value;
                    this.RaisePropertyChanged("TerritoryLock");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThirdPLCust {
            get {
                return this.ThirdPLCustField;
            }
            set {
                if ((this.ThirdPLCustField.Equals(value) != true)) {
                    this.ThirdPLCustField = value;
                    this.RaisePropertyChanged("ThirdPLCust");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string TradingPartnerName {
            get {
                return this.TradingPartnerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TradingPartnerNameField, value) != true)) {
                    this.TradingPartnerNameField = value;
                    this.RaisePropertyChanged("TradingPartnerName");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVEmailType {
            get {
                return this.UPSQVEmailTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.UPSQVEmailTypeField, value) != true)) {
                    this.UPSQVEmailTypeField = value;
                    this.RaisePropertyChanged("UPSQVEmailType");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVMemo {
            get {
                return this.UPSQVMemoField;
            }
            set {
                if ((object.ReferenceEquals(this.UPSQVMemoField, value) != true)) {
                    this.UPSQVMemoField = value;
                    this.RaisePropertyChanged("UPSQVMemo");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string UPSQVShipFromName {
            get {
                return this.UPSQVShipFromNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UPSQVShipFromNameField, value) != true)) {
                    this.UPSQVShipFromNameField = value;
                    this.RaisePropertyChanged("UPSQVShipFromName");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool UPSQuantumView {
            get {
                return this.UPSQuantumViewField;
            }
            set {
                if ((this.UPSQuantumViewField.Equals(value) != true)) {
                    this.UPSQuantumViewField = value;
                    this.RaisePropertyChanged("UPSQuantumView");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidPayer {
            get {
                return this.ValidPayerField;
            }
            set {
                if ((this.ValidPayerField.Equals(value) != true)) {
                    this.ValidPayerField = value;
                    this.RaisePropertyChanged("ValidPayer");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidShipTo {
            get {
                return this.ValidShipToField;
            }
            set {
                if ((this.ValidShipToField.Equals(value) != true)) {
                    this.ValidShipToField = value;
                    this.RaisePropertyChanged("ValidShipTo");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidSoldTo {
            get {
                return this.ValidSoldToField;
            }
            set {
                if ((this.ValidSoldToField.Equals(value) != true)) {
                    this.ValidSoldToField = value;
                    this.RaisePropertyChanged("ValidSoldTo");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerbalConf {
            get {
                return this.VerbalConfField;
            }
            set {
                if ((this.VerbalConfField.Equals(value) != true)) {
                    this.VerbalConfField = value;
                    this.RaisePropertyChanged("VerbalConf");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public bool WebCustomer {
            get {
                return this.WebCustomerField;
            }
            set {
                if ((this.WebCustomerField.Equals(value) != true)) {
                    this.WebCustomerField = value;
                    this.RaisePropertyChanged("WebCustomer");
                }
            }
        }
        
        [
        System.Runtime.Serialization.DataMemberAttribute()]
        public string Zip {
            get {
                return this.ZipField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipField, value) != true)) {
                    this.ZipField = value;
                    this.RaisePropertyChanged("Zip");
                }
            }
        }
    }
}
