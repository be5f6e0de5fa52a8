namespace Jalnotec.WIS.Epicor.Epicor10CustomerService {
   /// <summary>
   ///Global shipto Table
   ///</summary>
   [System.Diagnostics.DebuggerStepThroughAttribute()]
   [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
   [System.Runtime.Serialization.DataContractAttribute(Name="GlbShipToRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
   [System.SerializableAttribute()]
   public class GlbShipToRow : IceRow {
      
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
      private bool ApplyChrgField;
      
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
      private bool CheckConfirmCapPromiseField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool CheckDateCapPromiseField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool CheckUpdateCapPromiseField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private decimal ChrgAmountField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string CityField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool CommercialInvoiceField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string CompanyField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConAddress1Field;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConAddress2Field;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConCityField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConCompNameField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConContactField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConCountryField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConPhoneNumField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConStateField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConZipField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ConsigneeIDField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string CountryField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int CountryNumField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool CreatedByEDIField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int CustNumField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private decimal DeclaredAmtField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool DeclaredInsField;
      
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
      private bool DemandCheckPartialShipField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string DemandCheckShipActionField;
      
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
      private bool DemandUnitPriceDiffField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string DemandUnitPriceDiffActionField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool DemandUseCustomerValuesField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool DemandUseSysDateField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool DocOnlyField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string EDICodeField;
      
      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string EDIShipNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string EMailAddressField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool ETCAddrChgField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int EarlyBufferField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool ExcFromValField;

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
      private string FormatStrField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string GlbCompanyField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int GlbCustNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string GlbShipToNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool GlobalLockField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string GroundTypeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool HazardousShipmentField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool HazmatField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ICCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool IndividualPackIDsField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool IntrntlShipField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool IsAlternateField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string LangNameIDField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int LateBufferField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string LegalNameField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool LetterOfInstrField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string LinkShipToNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int MasterCustNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string MasterShipToNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string NameField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool NonStdPkgField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string NotifyEMailField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool NotifyFlagField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool OTSmartStringField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string OldCompanyField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int OldCustNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string OldShipToNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string OrgRegCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool OverrideCarrierField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool OverrideServiceField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string PendingTerritoryIDField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int PeriodicityCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string PhoneNumField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private decimal PriceToleranceField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int PrimSConField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string RefNotesField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool ResDeliveryField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ResaleIDField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private int SICCodeField;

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
      private string ShipViaCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private bool SkippedField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string StateField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private long SysRevIDField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TaxAuthorityCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TaxExemptField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TaxRegReasonField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TaxRegionCodeField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TerritoryIDField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string TerritorySelectField;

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
      private bool VerbalConfField;

      [System.Runtime.Serialization.OptionalFieldAttribute()]
      private string ZIPField;

      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConAddress1 {
         get {
            return this.ConAddress1Field;
         }
         set {
            if ((object.ReferenceEquals(this.ConAddress1Field, value) != true)) {
               this.ConAddress1Field = value;
               this.RaisePropertyChanged("ConAddress1");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConAddress2 {
         get {
            return this.ConAddress2Field;
         }
         set {
            if ((object.ReferenceEquals(this.ConAddress2Field, value) != true)) {
               this.ConAddress2Field = value;
               this.RaisePropertyChanged("ConAddress2");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConCity {
         get {
            return this.ConCityField;
         }
         set {
            if ((object.ReferenceEquals(this.ConCityField, value) != true)) {
               this.ConCityField = value;
               this.RaisePropertyChanged("ConCity");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConCompName {
         get {
            return this.ConCompNameField;
         }
         set {
            if ((object.ReferenceEquals(this.ConCompNameField, value) != true)) {
               this.ConCompNameField = value;
               this.RaisePropertyChanged("ConCompName");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConContact {
         get {
            return this.ConContactField;
         }
         set {
            if ((object.ReferenceEquals(this.ConContactField, value) != true)) {
               this.ConContactField = value;
               this.RaisePropertyChanged("ConContact");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConCountry {
         get {
            return this.ConCountryField;
         }
         set {
            if ((object.ReferenceEquals(this.ConCountryField, value) != true)) {
               this.ConCountryField = value;
               this.RaisePropertyChanged("ConCountry");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConPhoneNum {
         get {
            return this.ConPhoneNumField;
         }
         set {
            if ((object.ReferenceEquals(this.ConPhoneNumField, value) != true)) {
               this.ConPhoneNumField = value;
               this.RaisePropertyChanged("ConPhoneNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConState {
         get {
            return this.ConStateField;
         }
         set {
            if ((object.ReferenceEquals(this.ConStateField, value) != true)) {
               this.ConStateField = value;
               this.RaisePropertyChanged("ConState");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConZip {
         get {
            return this.ConZipField;
         }
         set {
            if ((object.ReferenceEquals(this.ConZipField, value) != true)) {
               this.ConZipField = value;
               this.RaisePropertyChanged("ConZip");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ConsigneeID {
         get {
            return this.ConsigneeIDField;
         }
         set {
            if ((object.ReferenceEquals(this.ConsigneeIDField, value) != true)) {
               this.ConsigneeIDField = value;
               this.RaisePropertyChanged("ConsigneeID");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public bool CreatedByEDI {
         get {
            return this.CreatedByEDIField;
         }
         set {
            if ((this.CreatedByEDIField.Equals(value) != true)) {
               this.CreatedByEDIField = value;
               this.RaisePropertyChanged("CreatedByEDI");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public bool DemandCheckPartialShip {
         get {
            return this.DemandCheckPartialShipField;
         }
         set {
            if ((this.DemandCheckPartialShipField.Equals(value) != true)) {
               this.DemandCheckPartialShipField = value;
               this.RaisePropertyChanged("DemandCheckPartialShip");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string DemandCheckShipAction {
         get {
            return this.DemandCheckShipActionField;
         }
         set {
            if ((object.ReferenceEquals(this.DemandCheckShipActionField, value) != true)) {
               this.DemandCheckShipActionField = value;
               this.RaisePropertyChanged("DemandCheckShipAction");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public bool DemandUseCustomerValues {
         get {
            return this.DemandUseCustomerValuesField;
         }
         set {
            if ((this.DemandUseCustomerValuesField.Equals(value) != true)) {
               this.DemandUseCustomerValuesField = value;
               this.RaisePropertyChanged("DemandUseCustomerValues");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string EDIShipNum {
         get {
            return this.EDIShipNumField;
         }
         set {
            if ((object.ReferenceEquals(this.EDIShipNumField, value) != true)) {
               this.EDIShipNumField = value;
               this.RaisePropertyChanged("EDIShipNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string GlbShipToNum {
         get {
            return this.GlbShipToNumField;
         }
         set {
            if ((object.ReferenceEquals(this.GlbShipToNumField, value) != true)) {
               this.GlbShipToNumField = value;
               this.RaisePropertyChanged("GlbShipToNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public bool HazardousShipment {
         get {
            return this.HazardousShipmentField;
         }
         set {
            if ((this.HazardousShipmentField.Equals(value) != true)) {
               this.HazardousShipmentField = value;
               this.RaisePropertyChanged("HazardousShipment");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public bool IsAlternate {
         get {
            return this.IsAlternateField;
         }
         set {
            if ((this.IsAlternateField.Equals(value) != true)) {
               this.IsAlternateField = value;
               this.RaisePropertyChanged("IsAlternate");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string LinkShipToNum {
         get {
            return this.LinkShipToNumField;
         }
         set {
            if ((object.ReferenceEquals(this.LinkShipToNumField, value) != true)) {
               this.LinkShipToNumField = value;
               this.RaisePropertyChanged("LinkShipToNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public int MasterCustNum {
         get {
            return this.MasterCustNumField;
         }
         set {
            if ((this.MasterCustNumField.Equals(value) != true)) {
               this.MasterCustNumField = value;
               this.RaisePropertyChanged("MasterCustNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string MasterShipToNum {
         get {
            return this.MasterShipToNumField;
         }
         set {
            if ((object.ReferenceEquals(this.MasterShipToNumField, value) != true)) {
               this.MasterShipToNumField = value;
               this.RaisePropertyChanged("MasterShipToNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string OldShipToNum {
         get {
            return this.OldShipToNumField;
         }
         set {
            if ((object.ReferenceEquals(this.OldShipToNumField, value) != true)) {
               this.OldShipToNumField = value;
               this.RaisePropertyChanged("OldShipToNum");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string TerritorySelect {
         get {
            return this.TerritorySelectField;
         }
         set {
            if ((object.ReferenceEquals(this.TerritorySelectField, value) != true)) {
               this.TerritorySelectField = value;
               this.RaisePropertyChanged("TerritorySelect");
            }
         }
      }
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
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
      
      [System.Runtime.Serialization.DataMemberAttribute()]
      public string ZIP {
         get {
            return this.ZIPField;
         }
         set {
            if ((object.ReferenceEquals(this.ZIPField, value) != true)) {
               this.ZIPField = value;
               this.RaisePropertyChanged("ZIP");
            }
         }
      }
   }
}
