namespace Jalnotec.WIS.Epicor.Epicor10SalesOrderService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderRelRow", Namespace="http://schemas.datacontract.org/2004/07/Erp.Tablesets")]
    public class OrderRelRow : IceRow {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowTaxCodeUpdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyChrgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal AvailableQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BitFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BuyOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BuyToOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CODAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODCheckField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CODFreightField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ChangeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ChangeTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangedByField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ChrgAmountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ComplianceMsgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditLimitMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CreditLimitSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CumeDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal CumeQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustAllowOTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomerAllowShipTo3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CustomerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> DatePickTicketPrintedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DeclaredAmtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeclaredInsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeliveryTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DemandReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DemandSchedRejectedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DocOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocSelfAssessTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocTotalTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal DocWithholdTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DockingStationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DropShipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DropShipNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DropShipOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DspInvMethField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DspRevMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ECCPlantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableMakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityUseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntryProcessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExistPOSuggField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExtCompanyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FirmReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GetDfltTaxIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroundTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HazmatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HdrOTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPOLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPONumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ICPORelNumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LineTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LinkToPONumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LinkedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MFCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MFCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MakeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MakeOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkForAddrListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkForNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> NeedByDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotCompliantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NotifyEMailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotifyFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFCountryDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OTMFCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTMFZIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSCntryDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OTSCountryNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSCustSavedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSFaxNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSPhoneNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSResaleIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSSaveAsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSSaveCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OTSSavedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSTaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTSZIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OnHandQuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderLineLineDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCardMemberNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrderRelNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurJobQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurJobShippedQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurReqQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurStockQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal OurStockShippedQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideCarrierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverrideServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int POLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PONumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PORelNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartExistsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumIUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumPartDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumPricePerCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PartNumSalesUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PartNumSellingFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartNumTrackDimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartNumTrackLotsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PartNumTrackSerialNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhaseIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PhaseWasRecInvoicedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PickErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlantField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlantNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrevNeedByDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrevPartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrevReqDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal PrevSellQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrevShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrevXPartNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PurPointPrimPConField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PurPointZipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RefNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReleaseStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReqDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ResDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1SelfAssessTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1TotalTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt1WithholdTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2SelfAssessTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2TotalTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt2WithholdTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3SelfAssessTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3TotalTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal Rpt3WithholdTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SNEnableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SalesOrderLinkedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SalesUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SatDeliveryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SatPickupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ScheduleNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectForPickingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SelfAssessTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SellingFactorDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingJobQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingJobShippedQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingReqQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingStockQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal SellingStockShippedQtyField;
        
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
        private bool ShipOversField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipRoutingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToAddressListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToContactEMailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToContactNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShipToCustNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipToNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShipToSelectedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipViaCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipViaCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ShipViaCodeWebDescField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShipbyTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ShpConNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StagingBinNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StagingWarehouseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubShipToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SysRevIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TPShipToBTNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TPShipToCustIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TPShipToNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TaxConnectCalcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxExemptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxRegionCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal ThisRelInvtyQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalJobStockShippedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal TotalTaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TransportIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateMarkForRecordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseOTMFField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseOTSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VendorNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumAddress3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumCurrencyCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumDefaultFOBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumTermsCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumVendorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VendorNumZIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VerbalConfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoidOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoidReleaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WIItemPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WIItemShipCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WIOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WIOrderLineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarehouseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WarehouseCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WasRecInvoicedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebSKUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal WithholdTaxField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowTaxCodeUpd {
            get {
                return this.AllowTaxCodeUpdField;
            }
            set {
                if ((this.AllowTaxCodeUpdField.Equals(value) != true)) {
                    this.AllowTaxCodeUpdField = value;
                    this.RaisePropertyChanged("AllowTaxCodeUpd");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal AvailableQuantity {
            get {
                return this.AvailableQuantityField;
            }
            set {
                if ((this.AvailableQuantityField.Equals(value) != true)) {
                    this.AvailableQuantityField = value;
                    this.RaisePropertyChanged("AvailableQuantity");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BuyOverride {
            get {
                return this.BuyOverrideField;
            }
            set {
                if ((this.BuyOverrideField.Equals(value) != true)) {
                    this.BuyOverrideField = value;
                    this.RaisePropertyChanged("BuyOverride");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BuyToOrder {
            get {
                return this.BuyToOrderField;
            }
            set {
                if ((this.BuyToOrderField.Equals(value) != true)) {
                    this.BuyToOrderField = value;
                    this.RaisePropertyChanged("BuyToOrder");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComplianceMsg {
            get {
                return this.ComplianceMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.ComplianceMsgField, value) != true)) {
                    this.ComplianceMsgField = value;
                    this.RaisePropertyChanged("ComplianceMsg");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditLimitMessage {
            get {
                return this.CreditLimitMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditLimitMessageField, value) != true)) {
                    this.CreditLimitMessageField = value;
                    this.RaisePropertyChanged("CreditLimitMessage");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CreditLimitSource {
            get {
                return this.CreditLimitSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.CreditLimitSourceField, value) != true)) {
                    this.CreditLimitSourceField = value;
                    this.RaisePropertyChanged("CreditLimitSource");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CumeDate {
            get {
                return this.CumeDateField;
            }
            set {
                if ((this.CumeDateField.Equals(value) != true)) {
                    this.CumeDateField = value;
                    this.RaisePropertyChanged("CumeDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal CumeQty {
            get {
                return this.CumeQtyField;
            }
            set {
                if ((this.CumeQtyField.Equals(value) != true)) {
                    this.CumeQtyField = value;
                    this.RaisePropertyChanged("CumeQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustAllowOTS {
            get {
                return this.CustAllowOTSField;
            }
            set {
                if ((this.CustAllowOTSField.Equals(value) != true)) {
                    this.CustAllowOTSField = value;
                    this.RaisePropertyChanged("CustAllowOTS");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerAllowShipTo3 {
            get {
                return this.CustomerAllowShipTo3Field;
            }
            set {
                if ((this.CustomerAllowShipTo3Field.Equals(value) != true)) {
                    this.CustomerAllowShipTo3Field = value;
                    this.RaisePropertyChanged("CustomerAllowShipTo3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerCustID {
            get {
                return this.CustomerCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerCustIDField, value) != true)) {
                    this.CustomerCustIDField = value;
                    this.RaisePropertyChanged("CustomerCustID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerName {
            get {
                return this.CustomerNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerNameField, value) != true)) {
                    this.CustomerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> DatePickTicketPrinted {
            get {
                return this.DatePickTicketPrintedField;
            }
            set {
                if ((this.DatePickTicketPrintedField.Equals(value) != true)) {
                    this.DatePickTicketPrintedField = value;
                    this.RaisePropertyChanged("DatePickTicketPrinted");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DemandReference {
            get {
                return this.DemandReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.DemandReferenceField, value) != true)) {
                    this.DemandReferenceField = value;
                    this.RaisePropertyChanged("DemandReference");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DemandSchedRejected {
            get {
                return this.DemandSchedRejectedField;
            }
            set {
                if ((this.DemandSchedRejectedField.Equals(value) != true)) {
                    this.DemandSchedRejectedField = value;
                    this.RaisePropertyChanged("DemandSchedRejected");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocSelfAssessTax {
            get {
                return this.DocSelfAssessTaxField;
            }
            set {
                if ((this.DocSelfAssessTaxField.Equals(value) != true)) {
                    this.DocSelfAssessTaxField = value;
                    this.RaisePropertyChanged("DocSelfAssessTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocTotalTax {
            get {
                return this.DocTotalTaxField;
            }
            set {
                if ((this.DocTotalTaxField.Equals(value) != true)) {
                    this.DocTotalTaxField = value;
                    this.RaisePropertyChanged("DocTotalTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DocWithholdTax {
            get {
                return this.DocWithholdTaxField;
            }
            set {
                if ((this.DocWithholdTaxField.Equals(value) != true)) {
                    this.DocWithholdTaxField = value;
                    this.RaisePropertyChanged("DocWithholdTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DockingStation {
            get {
                return this.DockingStationField;
            }
            set {
                if ((object.ReferenceEquals(this.DockingStationField, value) != true)) {
                    this.DockingStationField = value;
                    this.RaisePropertyChanged("DockingStation");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DropShip {
            get {
                return this.DropShipField;
            }
            set {
                if ((this.DropShipField.Equals(value) != true)) {
                    this.DropShipField = value;
                    this.RaisePropertyChanged("DropShip");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DropShipName {
            get {
                return this.DropShipNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DropShipNameField, value) != true)) {
                    this.DropShipNameField = value;
                    this.RaisePropertyChanged("DropShipName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DropShipOverride {
            get {
                return this.DropShipOverrideField;
            }
            set {
                if ((this.DropShipOverrideField.Equals(value) != true)) {
                    this.DropShipOverrideField = value;
                    this.RaisePropertyChanged("DropShipOverride");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspInvMeth {
            get {
                return this.DspInvMethField;
            }
            set {
                if ((object.ReferenceEquals(this.DspInvMethField, value) != true)) {
                    this.DspInvMethField = value;
                    this.RaisePropertyChanged("DspInvMeth");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DspRevMethod {
            get {
                return this.DspRevMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.DspRevMethodField, value) != true)) {
                    this.DspRevMethodField = value;
                    this.RaisePropertyChanged("DspRevMethod");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ECCPlant {
            get {
                return this.ECCPlantField;
            }
            set {
                if ((object.ReferenceEquals(this.ECCPlantField, value) != true)) {
                    this.ECCPlantField = value;
                    this.RaisePropertyChanged("ECCPlant");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableMake {
            get {
                return this.EnableMakeField;
            }
            set {
                if ((this.EnableMakeField.Equals(value) != true)) {
                    this.EnableMakeField = value;
                    this.RaisePropertyChanged("EnableMake");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityUseCode {
            get {
                return this.EntityUseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityUseCodeField, value) != true)) {
                    this.EntityUseCodeField = value;
                    this.RaisePropertyChanged("EntityUseCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntryProcess {
            get {
                return this.EntryProcessField;
            }
            set {
                if ((object.ReferenceEquals(this.EntryProcessField, value) != true)) {
                    this.EntryProcessField = value;
                    this.RaisePropertyChanged("EntryProcess");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExistPOSugg {
            get {
                return this.ExistPOSuggField;
            }
            set {
                if ((this.ExistPOSuggField.Equals(value) != true)) {
                    this.ExistPOSuggField = value;
                    this.RaisePropertyChanged("ExistPOSugg");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtCompany {
            get {
                return this.ExtCompanyField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtCompanyField, value) != true)) {
                    this.ExtCompanyField = value;
                    this.RaisePropertyChanged("ExtCompany");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirmRelease {
            get {
                return this.FirmReleaseField;
            }
            set {
                if ((this.FirmReleaseField.Equals(value) != true)) {
                    this.FirmReleaseField = value;
                    this.RaisePropertyChanged("FirmRelease");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GetDfltTaxIds {
            get {
                return this.GetDfltTaxIdsField;
            }
            set {
                if ((this.GetDfltTaxIdsField.Equals(value) != true)) {
                    this.GetDfltTaxIdsField = value;
                    this.RaisePropertyChanged("GetDfltTaxIds");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HdrOTS {
            get {
                return this.HdrOTSField;
            }
            set {
                if ((this.HdrOTSField.Equals(value) != true)) {
                    this.HdrOTSField = value;
                    this.RaisePropertyChanged("HdrOTS");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPOLine {
            get {
                return this.ICPOLineField;
            }
            set {
                if ((this.ICPOLineField.Equals(value) != true)) {
                    this.ICPOLineField = value;
                    this.RaisePropertyChanged("ICPOLine");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPONum {
            get {
                return this.ICPONumField;
            }
            set {
                if ((this.ICPONumField.Equals(value) != true)) {
                    this.ICPONumField = value;
                    this.RaisePropertyChanged("ICPONum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ICPORelNum {
            get {
                return this.ICPORelNumField;
            }
            set {
                if ((this.ICPORelNumField.Equals(value) != true)) {
                    this.ICPORelNumField = value;
                    this.RaisePropertyChanged("ICPORelNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IUM {
            get {
                return this.IUMField;
            }
            set {
                if ((object.ReferenceEquals(this.IUMField, value) != true)) {
                    this.IUMField = value;
                    this.RaisePropertyChanged("IUM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineType {
            get {
                return this.LineTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.LineTypeField, value) != true)) {
                    this.LineTypeField = value;
                    this.RaisePropertyChanged("LineType");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LinkToPONum {
            get {
                return this.LinkToPONumField;
            }
            set {
                if ((this.LinkToPONumField.Equals(value) != true)) {
                    this.LinkToPONumField = value;
                    this.RaisePropertyChanged("LinkToPONum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Linked {
            get {
                return this.LinkedField;
            }
            set {
                if ((this.LinkedField.Equals(value) != true)) {
                    this.LinkedField = value;
                    this.RaisePropertyChanged("Linked");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Location {
            get {
                return this.LocationField;
            }
            set {
                if ((object.ReferenceEquals(this.LocationField, value) != true)) {
                    this.LocationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MFCustID {
            get {
                return this.MFCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MFCustIDField, value) != true)) {
                    this.MFCustIDField = value;
                    this.RaisePropertyChanged("MFCustID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MFCustNum {
            get {
                return this.MFCustNumField;
            }
            set {
                if ((this.MFCustNumField.Equals(value) != true)) {
                    this.MFCustNumField = value;
                    this.RaisePropertyChanged("MFCustNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Make {
            get {
                return this.MakeField;
            }
            set {
                if ((this.MakeField.Equals(value) != true)) {
                    this.MakeField = value;
                    this.RaisePropertyChanged("Make");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MakeOverride {
            get {
                return this.MakeOverrideField;
            }
            set {
                if ((this.MakeOverrideField.Equals(value) != true)) {
                    this.MakeOverrideField = value;
                    this.RaisePropertyChanged("MakeOverride");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkForAddrList {
            get {
                return this.MarkForAddrListField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkForAddrListField, value) != true)) {
                    this.MarkForAddrListField = value;
                    this.RaisePropertyChanged("MarkForAddrList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MarkForNum {
            get {
                return this.MarkForNumField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkForNumField, value) != true)) {
                    this.MarkForNumField = value;
                    this.RaisePropertyChanged("MarkForNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> NeedByDate {
            get {
                return this.NeedByDateField;
            }
            set {
                if ((this.NeedByDateField.Equals(value) != true)) {
                    this.NeedByDateField = value;
                    this.RaisePropertyChanged("NeedByDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotCompliant {
            get {
                return this.NotCompliantField;
            }
            set {
                if ((this.NotCompliantField.Equals(value) != true)) {
                    this.NotCompliantField = value;
                    this.RaisePropertyChanged("NotCompliant");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFAddress1 {
            get {
                return this.OTMFAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFAddress1Field, value) != true)) {
                    this.OTMFAddress1Field = value;
                    this.RaisePropertyChanged("OTMFAddress1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFAddress2 {
            get {
                return this.OTMFAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFAddress2Field, value) != true)) {
                    this.OTMFAddress2Field = value;
                    this.RaisePropertyChanged("OTMFAddress2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFAddress3 {
            get {
                return this.OTMFAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFAddress3Field, value) != true)) {
                    this.OTMFAddress3Field = value;
                    this.RaisePropertyChanged("OTMFAddress3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFCity {
            get {
                return this.OTMFCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFCityField, value) != true)) {
                    this.OTMFCityField = value;
                    this.RaisePropertyChanged("OTMFCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFContact {
            get {
                return this.OTMFContactField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFContactField, value) != true)) {
                    this.OTMFContactField = value;
                    this.RaisePropertyChanged("OTMFContact");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFCountryDescription {
            get {
                return this.OTMFCountryDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFCountryDescriptionField, value) != true)) {
                    this.OTMFCountryDescriptionField = value;
                    this.RaisePropertyChanged("OTMFCountryDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OTMFCountryNum {
            get {
                return this.OTMFCountryNumField;
            }
            set {
                if ((this.OTMFCountryNumField.Equals(value) != true)) {
                    this.OTMFCountryNumField = value;
                    this.RaisePropertyChanged("OTMFCountryNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFFaxNum {
            get {
                return this.OTMFFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFFaxNumField, value) != true)) {
                    this.OTMFFaxNumField = value;
                    this.RaisePropertyChanged("OTMFFaxNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFName {
            get {
                return this.OTMFNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFNameField, value) != true)) {
                    this.OTMFNameField = value;
                    this.RaisePropertyChanged("OTMFName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFPhoneNum {
            get {
                return this.OTMFPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFPhoneNumField, value) != true)) {
                    this.OTMFPhoneNumField = value;
                    this.RaisePropertyChanged("OTMFPhoneNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFState {
            get {
                return this.OTMFStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFStateField, value) != true)) {
                    this.OTMFStateField = value;
                    this.RaisePropertyChanged("OTMFState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTMFZIP {
            get {
                return this.OTMFZIPField;
            }
            set {
                if ((object.ReferenceEquals(this.OTMFZIPField, value) != true)) {
                    this.OTMFZIPField = value;
                    this.RaisePropertyChanged("OTMFZIP");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress1 {
            get {
                return this.OTSAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress1Field, value) != true)) {
                    this.OTSAddress1Field = value;
                    this.RaisePropertyChanged("OTSAddress1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress2 {
            get {
                return this.OTSAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress2Field, value) != true)) {
                    this.OTSAddress2Field = value;
                    this.RaisePropertyChanged("OTSAddress2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSAddress3 {
            get {
                return this.OTSAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.OTSAddress3Field, value) != true)) {
                    this.OTSAddress3Field = value;
                    this.RaisePropertyChanged("OTSAddress3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSCity {
            get {
                return this.OTSCityField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSCityField, value) != true)) {
                    this.OTSCityField = value;
                    this.RaisePropertyChanged("OTSCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSCntryDescription {
            get {
                return this.OTSCntryDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSCntryDescriptionField, value) != true)) {
                    this.OTSCntryDescriptionField = value;
                    this.RaisePropertyChanged("OTSCntryDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSContact {
            get {
                return this.OTSContactField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSContactField, value) != true)) {
                    this.OTSContactField = value;
                    this.RaisePropertyChanged("OTSContact");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OTSCountryNum {
            get {
                return this.OTSCountryNumField;
            }
            set {
                if ((this.OTSCountryNumField.Equals(value) != true)) {
                    this.OTSCountryNumField = value;
                    this.RaisePropertyChanged("OTSCountryNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSCustSaved {
            get {
                return this.OTSCustSavedField;
            }
            set {
                if ((this.OTSCustSavedField.Equals(value) != true)) {
                    this.OTSCustSavedField = value;
                    this.RaisePropertyChanged("OTSCustSaved");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSFaxNum {
            get {
                return this.OTSFaxNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSFaxNumField, value) != true)) {
                    this.OTSFaxNumField = value;
                    this.RaisePropertyChanged("OTSFaxNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSName {
            get {
                return this.OTSNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSNameField, value) != true)) {
                    this.OTSNameField = value;
                    this.RaisePropertyChanged("OTSName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSPhoneNum {
            get {
                return this.OTSPhoneNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSPhoneNumField, value) != true)) {
                    this.OTSPhoneNumField = value;
                    this.RaisePropertyChanged("OTSPhoneNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSResaleID {
            get {
                return this.OTSResaleIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSResaleIDField, value) != true)) {
                    this.OTSResaleIDField = value;
                    this.RaisePropertyChanged("OTSResaleID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSSaveCustID {
            get {
                return this.OTSSaveCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSSaveCustIDField, value) != true)) {
                    this.OTSSaveCustIDField = value;
                    this.RaisePropertyChanged("OTSSaveCustID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OTSSaved {
            get {
                return this.OTSSavedField;
            }
            set {
                if ((this.OTSSavedField.Equals(value) != true)) {
                    this.OTSSavedField = value;
                    this.RaisePropertyChanged("OTSSaved");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSShipToNum {
            get {
                return this.OTSShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSShipToNumField, value) != true)) {
                    this.OTSShipToNumField = value;
                    this.RaisePropertyChanged("OTSShipToNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSState {
            get {
                return this.OTSStateField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSStateField, value) != true)) {
                    this.OTSStateField = value;
                    this.RaisePropertyChanged("OTSState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSTaxRegionCode {
            get {
                return this.OTSTaxRegionCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSTaxRegionCodeField, value) != true)) {
                    this.OTSTaxRegionCodeField = value;
                    this.RaisePropertyChanged("OTSTaxRegionCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTSZIP {
            get {
                return this.OTSZIPField;
            }
            set {
                if ((object.ReferenceEquals(this.OTSZIPField, value) != true)) {
                    this.OTSZIPField = value;
                    this.RaisePropertyChanged("OTSZIP");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OnHandQuantity {
            get {
                return this.OnHandQuantityField;
            }
            set {
                if ((this.OnHandQuantityField.Equals(value) != true)) {
                    this.OnHandQuantityField = value;
                    this.RaisePropertyChanged("OnHandQuantity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenOrder {
            get {
                return this.OpenOrderField;
            }
            set {
                if ((this.OpenOrderField.Equals(value) != true)) {
                    this.OpenOrderField = value;
                    this.RaisePropertyChanged("OpenOrder");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenRelease {
            get {
                return this.OpenReleaseField;
            }
            set {
                if ((this.OpenReleaseField.Equals(value) != true)) {
                    this.OpenReleaseField = value;
                    this.RaisePropertyChanged("OpenRelease");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderLine {
            get {
                return this.OrderLineField;
            }
            set {
                if ((this.OrderLineField.Equals(value) != true)) {
                    this.OrderLineField = value;
                    this.RaisePropertyChanged("OrderLine");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderLineLineDesc {
            get {
                return this.OrderLineLineDescField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderLineLineDescField, value) != true)) {
                    this.OrderLineLineDescField = value;
                    this.RaisePropertyChanged("OrderLineLineDesc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderNum {
            get {
                return this.OrderNumField;
            }
            set {
                if ((this.OrderNumField.Equals(value) != true)) {
                    this.OrderNumField = value;
                    this.RaisePropertyChanged("OrderNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCardMemberName {
            get {
                return this.OrderNumCardMemberNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCardMemberNameField, value) != true)) {
                    this.OrderNumCardMemberNameField = value;
                    this.RaisePropertyChanged("OrderNumCardMemberName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderNumCurrencyCode {
            get {
                return this.OrderNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderNumCurrencyCodeField, value) != true)) {
                    this.OrderNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("OrderNumCurrencyCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrderRelNum {
            get {
                return this.OrderRelNumField;
            }
            set {
                if ((this.OrderRelNumField.Equals(value) != true)) {
                    this.OrderRelNumField = value;
                    this.RaisePropertyChanged("OrderRelNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurJobQty {
            get {
                return this.OurJobQtyField;
            }
            set {
                if ((this.OurJobQtyField.Equals(value) != true)) {
                    this.OurJobQtyField = value;
                    this.RaisePropertyChanged("OurJobQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurJobShippedQty {
            get {
                return this.OurJobShippedQtyField;
            }
            set {
                if ((this.OurJobShippedQtyField.Equals(value) != true)) {
                    this.OurJobShippedQtyField = value;
                    this.RaisePropertyChanged("OurJobShippedQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurReqQty {
            get {
                return this.OurReqQtyField;
            }
            set {
                if ((this.OurReqQtyField.Equals(value) != true)) {
                    this.OurReqQtyField = value;
                    this.RaisePropertyChanged("OurReqQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurStockQty {
            get {
                return this.OurStockQtyField;
            }
            set {
                if ((this.OurStockQtyField.Equals(value) != true)) {
                    this.OurStockQtyField = value;
                    this.RaisePropertyChanged("OurStockQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal OurStockShippedQty {
            get {
                return this.OurStockShippedQtyField;
            }
            set {
                if ((this.OurStockShippedQtyField.Equals(value) != true)) {
                    this.OurStockShippedQtyField = value;
                    this.RaisePropertyChanged("OurStockShippedQty");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int POLine {
            get {
                return this.POLineField;
            }
            set {
                if ((this.POLineField.Equals(value) != true)) {
                    this.POLineField = value;
                    this.RaisePropertyChanged("POLine");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PONum {
            get {
                return this.PONumField;
            }
            set {
                if ((this.PONumField.Equals(value) != true)) {
                    this.PONumField = value;
                    this.RaisePropertyChanged("PONum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PORelNum {
            get {
                return this.PORelNumField;
            }
            set {
                if ((this.PORelNumField.Equals(value) != true)) {
                    this.PORelNumField = value;
                    this.RaisePropertyChanged("PORelNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartExists {
            get {
                return this.PartExistsField;
            }
            set {
                if ((this.PartExistsField.Equals(value) != true)) {
                    this.PartExistsField = value;
                    this.RaisePropertyChanged("PartExists");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNum {
            get {
                return this.PartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumField, value) != true)) {
                    this.PartNumField = value;
                    this.RaisePropertyChanged("PartNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumIUM {
            get {
                return this.PartNumIUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumIUMField, value) != true)) {
                    this.PartNumIUMField = value;
                    this.RaisePropertyChanged("PartNumIUM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumPartDescription {
            get {
                return this.PartNumPartDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumPartDescriptionField, value) != true)) {
                    this.PartNumPartDescriptionField = value;
                    this.RaisePropertyChanged("PartNumPartDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumPricePerCode {
            get {
                return this.PartNumPricePerCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumPricePerCodeField, value) != true)) {
                    this.PartNumPricePerCodeField = value;
                    this.RaisePropertyChanged("PartNumPricePerCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartNumSalesUM {
            get {
                return this.PartNumSalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.PartNumSalesUMField, value) != true)) {
                    this.PartNumSalesUMField = value;
                    this.RaisePropertyChanged("PartNumSalesUM");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PartNumSellingFactor {
            get {
                return this.PartNumSellingFactorField;
            }
            set {
                if ((this.PartNumSellingFactorField.Equals(value) != true)) {
                    this.PartNumSellingFactorField = value;
                    this.RaisePropertyChanged("PartNumSellingFactor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackDimension {
            get {
                return this.PartNumTrackDimensionField;
            }
            set {
                if ((this.PartNumTrackDimensionField.Equals(value) != true)) {
                    this.PartNumTrackDimensionField = value;
                    this.RaisePropertyChanged("PartNumTrackDimension");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackLots {
            get {
                return this.PartNumTrackLotsField;
            }
            set {
                if ((this.PartNumTrackLotsField.Equals(value) != true)) {
                    this.PartNumTrackLotsField = value;
                    this.RaisePropertyChanged("PartNumTrackLots");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartNumTrackSerialNum {
            get {
                return this.PartNumTrackSerialNumField;
            }
            set {
                if ((this.PartNumTrackSerialNumField.Equals(value) != true)) {
                    this.PartNumTrackSerialNumField = value;
                    this.RaisePropertyChanged("PartNumTrackSerialNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhaseID {
            get {
                return this.PhaseIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PhaseIDField, value) != true)) {
                    this.PhaseIDField = value;
                    this.RaisePropertyChanged("PhaseID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PhaseWasRecInvoiced {
            get {
                return this.PhaseWasRecInvoicedField;
            }
            set {
                if ((this.PhaseWasRecInvoicedField.Equals(value) != true)) {
                    this.PhaseWasRecInvoicedField = value;
                    this.RaisePropertyChanged("PhaseWasRecInvoiced");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PickError {
            get {
                return this.PickErrorField;
            }
            set {
                if ((object.ReferenceEquals(this.PickErrorField, value) != true)) {
                    this.PickErrorField = value;
                    this.RaisePropertyChanged("PickError");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Plant {
            get {
                return this.PlantField;
            }
            set {
                if ((object.ReferenceEquals(this.PlantField, value) != true)) {
                    this.PlantField = value;
                    this.RaisePropertyChanged("Plant");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlantName {
            get {
                return this.PlantNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PlantNameField, value) != true)) {
                    this.PlantNameField = value;
                    this.RaisePropertyChanged("PlantName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrevNeedByDate {
            get {
                return this.PrevNeedByDateField;
            }
            set {
                if ((this.PrevNeedByDateField.Equals(value) != true)) {
                    this.PrevNeedByDateField = value;
                    this.RaisePropertyChanged("PrevNeedByDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrevPartNum {
            get {
                return this.PrevPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PrevPartNumField, value) != true)) {
                    this.PrevPartNumField = value;
                    this.RaisePropertyChanged("PrevPartNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> PrevReqDate {
            get {
                return this.PrevReqDateField;
            }
            set {
                if ((this.PrevReqDateField.Equals(value) != true)) {
                    this.PrevReqDateField = value;
                    this.RaisePropertyChanged("PrevReqDate");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal PrevSellQty {
            get {
                return this.PrevSellQtyField;
            }
            set {
                if ((this.PrevSellQtyField.Equals(value) != true)) {
                    this.PrevSellQtyField = value;
                    this.RaisePropertyChanged("PrevSellQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrevShipToNum {
            get {
                return this.PrevShipToNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PrevShipToNumField, value) != true)) {
                    this.PrevShipToNumField = value;
                    this.RaisePropertyChanged("PrevShipToNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrevXPartNum {
            get {
                return this.PrevXPartNumField;
            }
            set {
                if ((object.ReferenceEquals(this.PrevXPartNumField, value) != true)) {
                    this.PrevXPartNumField = value;
                    this.RaisePropertyChanged("PrevXPartNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProjectID {
            get {
                return this.ProjectIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectIDField, value) != true)) {
                    this.ProjectIDField = value;
                    this.RaisePropertyChanged("ProjectID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPoint {
            get {
                return this.PurPointField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointField, value) != true)) {
                    this.PurPointField = value;
                    this.RaisePropertyChanged("PurPoint");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointAddress1 {
            get {
                return this.PurPointAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointAddress1Field, value) != true)) {
                    this.PurPointAddress1Field = value;
                    this.RaisePropertyChanged("PurPointAddress1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointAddress2 {
            get {
                return this.PurPointAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointAddress2Field, value) != true)) {
                    this.PurPointAddress2Field = value;
                    this.RaisePropertyChanged("PurPointAddress2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointAddress3 {
            get {
                return this.PurPointAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointAddress3Field, value) != true)) {
                    this.PurPointAddress3Field = value;
                    this.RaisePropertyChanged("PurPointAddress3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointCity {
            get {
                return this.PurPointCityField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointCityField, value) != true)) {
                    this.PurPointCityField = value;
                    this.RaisePropertyChanged("PurPointCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointCountry {
            get {
                return this.PurPointCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointCountryField, value) != true)) {
                    this.PurPointCountryField = value;
                    this.RaisePropertyChanged("PurPointCountry");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointName {
            get {
                return this.PurPointNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointNameField, value) != true)) {
                    this.PurPointNameField = value;
                    this.RaisePropertyChanged("PurPointName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PurPointPrimPCon {
            get {
                return this.PurPointPrimPConField;
            }
            set {
                if ((this.PurPointPrimPConField.Equals(value) != true)) {
                    this.PurPointPrimPConField = value;
                    this.RaisePropertyChanged("PurPointPrimPCon");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointState {
            get {
                return this.PurPointStateField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointStateField, value) != true)) {
                    this.PurPointStateField = value;
                    this.RaisePropertyChanged("PurPointState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PurPointZip {
            get {
                return this.PurPointZipField;
            }
            set {
                if ((object.ReferenceEquals(this.PurPointZipField, value) != true)) {
                    this.PurPointZipField = value;
                    this.RaisePropertyChanged("PurPointZip");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RAN {
            get {
                return this.RANField;
            }
            set {
                if ((object.ReferenceEquals(this.RANField, value) != true)) {
                    this.RANField = value;
                    this.RaisePropertyChanged("RAN");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Reference {
            get {
                return this.ReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferenceField, value) != true)) {
                    this.ReferenceField = value;
                    this.RaisePropertyChanged("Reference");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RelStatus {
            get {
                return this.RelStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.RelStatusField, value) != true)) {
                    this.RelStatusField = value;
                    this.RaisePropertyChanged("RelStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseStatus {
            get {
                return this.ReleaseStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ReleaseStatusField, value) != true)) {
                    this.ReleaseStatusField = value;
                    this.RaisePropertyChanged("ReleaseStatus");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReqDate {
            get {
                return this.ReqDateField;
            }
            set {
                if ((this.ReqDateField.Equals(value) != true)) {
                    this.ReqDateField = value;
                    this.RaisePropertyChanged("ReqDate");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RevisionNum {
            get {
                return this.RevisionNumField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionNumField, value) != true)) {
                    this.RevisionNumField = value;
                    this.RaisePropertyChanged("RevisionNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1SelfAssessTax {
            get {
                return this.Rpt1SelfAssessTaxField;
            }
            set {
                if ((this.Rpt1SelfAssessTaxField.Equals(value) != true)) {
                    this.Rpt1SelfAssessTaxField = value;
                    this.RaisePropertyChanged("Rpt1SelfAssessTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1TotalTax {
            get {
                return this.Rpt1TotalTaxField;
            }
            set {
                if ((this.Rpt1TotalTaxField.Equals(value) != true)) {
                    this.Rpt1TotalTaxField = value;
                    this.RaisePropertyChanged("Rpt1TotalTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt1WithholdTax {
            get {
                return this.Rpt1WithholdTaxField;
            }
            set {
                if ((this.Rpt1WithholdTaxField.Equals(value) != true)) {
                    this.Rpt1WithholdTaxField = value;
                    this.RaisePropertyChanged("Rpt1WithholdTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2SelfAssessTax {
            get {
                return this.Rpt2SelfAssessTaxField;
            }
            set {
                if ((this.Rpt2SelfAssessTaxField.Equals(value) != true)) {
                    this.Rpt2SelfAssessTaxField = value;
                    this.RaisePropertyChanged("Rpt2SelfAssessTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2TotalTax {
            get {
                return this.Rpt2TotalTaxField;
            }
            set {
                if ((this.Rpt2TotalTaxField.Equals(value) != true)) {
                    this.Rpt2TotalTaxField = value;
                    this.RaisePropertyChanged("Rpt2TotalTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt2WithholdTax {
            get {
                return this.Rpt2WithholdTaxField;
            }
            set {
                if ((this.Rpt2WithholdTaxField.Equals(value) != true)) {
                    this.Rpt2WithholdTaxField = value;
                    this.RaisePropertyChanged("Rpt2WithholdTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3SelfAssessTax {
            get {
                return this.Rpt3SelfAssessTaxField;
            }
            set {
                if ((this.Rpt3SelfAssessTaxField.Equals(value) != true)) {
                    this.Rpt3SelfAssessTaxField = value;
                    this.RaisePropertyChanged("Rpt3SelfAssessTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3TotalTax {
            get {
                return this.Rpt3TotalTaxField;
            }
            set {
                if ((this.Rpt3TotalTaxField.Equals(value) != true)) {
                    this.Rpt3TotalTaxField = value;
                    this.RaisePropertyChanged("Rpt3TotalTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Rpt3WithholdTax {
            get {
                return this.Rpt3WithholdTaxField;
            }
            set {
                if ((this.Rpt3WithholdTaxField.Equals(value) != true)) {
                    this.Rpt3WithholdTaxField = value;
                    this.RaisePropertyChanged("Rpt3WithholdTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SNEnable {
            get {
                return this.SNEnableField;
            }
            set {
                if ((this.SNEnableField.Equals(value) != true)) {
                    this.SNEnableField = value;
                    this.RaisePropertyChanged("SNEnable");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SalesOrderLinked {
            get {
                return this.SalesOrderLinkedField;
            }
            set {
                if ((this.SalesOrderLinkedField.Equals(value) != true)) {
                    this.SalesOrderLinkedField = value;
                    this.RaisePropertyChanged("SalesOrderLinked");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SalesUM {
            get {
                return this.SalesUMField;
            }
            set {
                if ((object.ReferenceEquals(this.SalesUMField, value) != true)) {
                    this.SalesUMField = value;
                    this.RaisePropertyChanged("SalesUM");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ScheduleNumber {
            get {
                return this.ScheduleNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ScheduleNumberField, value) != true)) {
                    this.ScheduleNumberField = value;
                    this.RaisePropertyChanged("ScheduleNumber");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SelectForPicking {
            get {
                return this.SelectForPickingField;
            }
            set {
                if ((this.SelectForPickingField.Equals(value) != true)) {
                    this.SelectForPickingField = value;
                    this.RaisePropertyChanged("SelectForPicking");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SelfAssessTax {
            get {
                return this.SelfAssessTaxField;
            }
            set {
                if ((this.SelfAssessTaxField.Equals(value) != true)) {
                    this.SelfAssessTaxField = value;
                    this.RaisePropertyChanged("SelfAssessTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingFactor {
            get {
                return this.SellingFactorField;
            }
            set {
                if ((this.SellingFactorField.Equals(value) != true)) {
                    this.SellingFactorField = value;
                    this.RaisePropertyChanged("SellingFactor");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SellingFactorDirection {
            get {
                return this.SellingFactorDirectionField;
            }
            set {
                if ((object.ReferenceEquals(this.SellingFactorDirectionField, value) != true)) {
                    this.SellingFactorDirectionField = value;
                    this.RaisePropertyChanged("SellingFactorDirection");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingJobQty {
            get {
                return this.SellingJobQtyField;
            }
            set {
                if ((this.SellingJobQtyField.Equals(value) != true)) {
                    this.SellingJobQtyField = value;
                    this.RaisePropertyChanged("SellingJobQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingJobShippedQty {
            get {
                return this.SellingJobShippedQtyField;
            }
            set {
                if ((this.SellingJobShippedQtyField.Equals(value) != true)) {
                    this.SellingJobShippedQtyField = value;
                    this.RaisePropertyChanged("SellingJobShippedQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingReqQty {
            get {
                return this.SellingReqQtyField;
            }
            set {
                if ((this.SellingReqQtyField.Equals(value) != true)) {
                    this.SellingReqQtyField = value;
                    this.RaisePropertyChanged("SellingReqQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingStockQty {
            get {
                return this.SellingStockQtyField;
            }
            set {
                if ((this.SellingStockQtyField.Equals(value) != true)) {
                    this.SellingStockQtyField = value;
                    this.RaisePropertyChanged("SellingStockQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal SellingStockShippedQty {
            get {
                return this.SellingStockShippedQtyField;
            }
            set {
                if ((this.SellingStockShippedQtyField.Equals(value) != true)) {
                    this.SellingStockShippedQtyField = value;
                    this.RaisePropertyChanged("SellingStockShippedQty");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipOvers {
            get {
                return this.ShipOversField;
            }
            set {
                if ((this.ShipOversField.Equals(value) != true)) {
                    this.ShipOversField = value;
                    this.RaisePropertyChanged("ShipOvers");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipRouting {
            get {
                return this.ShipRoutingField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipRoutingField, value) != true)) {
                    this.ShipRoutingField = value;
                    this.RaisePropertyChanged("ShipRouting");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToAddressList {
            get {
                return this.ShipToAddressListField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToAddressListField, value) != true)) {
                    this.ShipToAddressListField = value;
                    this.RaisePropertyChanged("ShipToAddressList");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToContactEMailAddress {
            get {
                return this.ShipToContactEMailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToContactEMailAddressField, value) != true)) {
                    this.ShipToContactEMailAddressField = value;
                    this.RaisePropertyChanged("ShipToContactEMailAddress");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipToContactName {
            get {
                return this.ShipToContactNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipToContactNameField, value) != true)) {
                    this.ShipToContactNameField = value;
                    this.RaisePropertyChanged("ShipToContactName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShipToCustNum {
            get {
                return this.ShipToCustNumField;
            }
            set {
                if ((this.ShipToCustNumField.Equals(value) != true)) {
                    this.ShipToCustNumField = value;
                    this.RaisePropertyChanged("ShipToCustNum");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipToSelected {
            get {
                return this.ShipToSelectedField;
            }
            set {
                if ((this.ShipToSelectedField.Equals(value) != true)) {
                    this.ShipToSelectedField = value;
                    this.RaisePropertyChanged("ShipToSelected");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaCodeDescription {
            get {
                return this.ShipViaCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipViaCodeDescriptionField, value) != true)) {
                    this.ShipViaCodeDescriptionField = value;
                    this.RaisePropertyChanged("ShipViaCodeDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShipViaCodeWebDesc {
            get {
                return this.ShipViaCodeWebDescField;
            }
            set {
                if ((object.ReferenceEquals(this.ShipViaCodeWebDescField, value) != true)) {
                    this.ShipViaCodeWebDescField = value;
                    this.RaisePropertyChanged("ShipViaCodeWebDesc");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShipbyTime {
            get {
                return this.ShipbyTimeField;
            }
            set {
                if ((this.ShipbyTimeField.Equals(value) != true)) {
                    this.ShipbyTimeField = value;
                    this.RaisePropertyChanged("ShipbyTime");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ShpConNum {
            get {
                return this.ShpConNumField;
            }
            set {
                if ((this.ShpConNumField.Equals(value) != true)) {
                    this.ShpConNumField = value;
                    this.RaisePropertyChanged("ShpConNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StagingBinNum {
            get {
                return this.StagingBinNumField;
            }
            set {
                if ((object.ReferenceEquals(this.StagingBinNumField, value) != true)) {
                    this.StagingBinNumField = value;
                    this.RaisePropertyChanged("StagingBinNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StagingWarehouseCode {
            get {
                return this.StagingWarehouseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.StagingWarehouseCodeField, value) != true)) {
                    this.StagingWarehouseCodeField = value;
                    this.RaisePropertyChanged("StagingWarehouseCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SubShipTo {
            get {
                return this.SubShipToField;
            }
            set {
                if ((object.ReferenceEquals(this.SubShipToField, value) != true)) {
                    this.SubShipToField = value;
                    this.RaisePropertyChanged("SubShipTo");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TPShipToBTName {
            get {
                return this.TPShipToBTNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TPShipToBTNameField, value) != true)) {
                    this.TPShipToBTNameField = value;
                    this.RaisePropertyChanged("TPShipToBTName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TPShipToCustID {
            get {
                return this.TPShipToCustIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TPShipToCustIDField, value) != true)) {
                    this.TPShipToCustIDField = value;
                    this.RaisePropertyChanged("TPShipToCustID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TPShipToName {
            get {
                return this.TPShipToNameField;
            }
            set {
                if ((object.ReferenceEquals(this.TPShipToNameField, value) != true)) {
                    this.TPShipToNameField = value;
                    this.RaisePropertyChanged("TPShipToName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TaxConnectCalc {
            get {
                return this.TaxConnectCalcField;
            }
            set {
                if ((this.TaxConnectCalcField.Equals(value) != true)) {
                    this.TaxConnectCalcField = value;
                    this.RaisePropertyChanged("TaxConnectCalc");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxRegionCodeDescription {
            get {
                return this.TaxRegionCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxRegionCodeDescriptionField, value) != true)) {
                    this.TaxRegionCodeDescriptionField = value;
                    this.RaisePropertyChanged("TaxRegionCodeDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ThisRelInvtyQty {
            get {
                return this.ThisRelInvtyQtyField;
            }
            set {
                if ((this.ThisRelInvtyQtyField.Equals(value) != true)) {
                    this.ThisRelInvtyQtyField = value;
                    this.RaisePropertyChanged("ThisRelInvtyQty");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalJobStockShipped {
            get {
                return this.TotalJobStockShippedField;
            }
            set {
                if ((this.TotalJobStockShippedField.Equals(value) != true)) {
                    this.TotalJobStockShippedField = value;
                    this.RaisePropertyChanged("TotalJobStockShipped");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalTax {
            get {
                return this.TotalTaxField;
            }
            set {
                if ((this.TotalTaxField.Equals(value) != true)) {
                    this.TotalTaxField = value;
                    this.RaisePropertyChanged("TotalTax");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransportID {
            get {
                return this.TransportIDField;
            }
            set {
                if ((object.ReferenceEquals(this.TransportIDField, value) != true)) {
                    this.TransportIDField = value;
                    this.RaisePropertyChanged("TransportID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateMarkForRecords {
            get {
                return this.UpdateMarkForRecordsField;
            }
            set {
                if ((this.UpdateMarkForRecordsField.Equals(value) != true)) {
                    this.UpdateMarkForRecordsField = value;
                    this.RaisePropertyChanged("UpdateMarkForRecords");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseOTMF {
            get {
                return this.UseOTMFField;
            }
            set {
                if ((this.UseOTMFField.Equals(value) != true)) {
                    this.UseOTMFField = value;
                    this.RaisePropertyChanged("UseOTMF");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseOTS {
            get {
                return this.UseOTSField;
            }
            set {
                if ((this.UseOTSField.Equals(value) != true)) {
                    this.UseOTSField = value;
                    this.RaisePropertyChanged("UseOTS");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VendorNum {
            get {
                return this.VendorNumField;
            }
            set {
                if ((this.VendorNumField.Equals(value) != true)) {
                    this.VendorNumField = value;
                    this.RaisePropertyChanged("VendorNum");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress1 {
            get {
                return this.VendorNumAddress1Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress1Field, value) != true)) {
                    this.VendorNumAddress1Field = value;
                    this.RaisePropertyChanged("VendorNumAddress1");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress2 {
            get {
                return this.VendorNumAddress2Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress2Field, value) != true)) {
                    this.VendorNumAddress2Field = value;
                    this.RaisePropertyChanged("VendorNumAddress2");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumAddress3 {
            get {
                return this.VendorNumAddress3Field;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumAddress3Field, value) != true)) {
                    this.VendorNumAddress3Field = value;
                    this.RaisePropertyChanged("VendorNumAddress3");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCity {
            get {
                return this.VendorNumCityField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCityField, value) != true)) {
                    this.VendorNumCityField = value;
                    this.RaisePropertyChanged("VendorNumCity");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCountry {
            get {
                return this.VendorNumCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCountryField, value) != true)) {
                    this.VendorNumCountryField = value;
                    this.RaisePropertyChanged("VendorNumCountry");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumCurrencyCode {
            get {
                return this.VendorNumCurrencyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumCurrencyCodeField, value) != true)) {
                    this.VendorNumCurrencyCodeField = value;
                    this.RaisePropertyChanged("VendorNumCurrencyCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumDefaultFOB {
            get {
                return this.VendorNumDefaultFOBField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumDefaultFOBField, value) != true)) {
                    this.VendorNumDefaultFOBField = value;
                    this.RaisePropertyChanged("VendorNumDefaultFOB");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumName {
            get {
                return this.VendorNumNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumNameField, value) != true)) {
                    this.VendorNumNameField = value;
                    this.RaisePropertyChanged("VendorNumName");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumState {
            get {
                return this.VendorNumStateField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumStateField, value) != true)) {
                    this.VendorNumStateField = value;
                    this.RaisePropertyChanged("VendorNumState");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumTermsCode {
            get {
                return this.VendorNumTermsCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumTermsCodeField, value) != true)) {
                    this.VendorNumTermsCodeField = value;
                    this.RaisePropertyChanged("VendorNumTermsCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumVendorID {
            get {
                return this.VendorNumVendorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumVendorIDField, value) != true)) {
                    this.VendorNumVendorIDField = value;
                    this.RaisePropertyChanged("VendorNumVendorID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendorNumZIP {
            get {
                return this.VendorNumZIPField;
            }
            set {
                if ((object.ReferenceEquals(this.VendorNumZIPField, value) != true)) {
                    this.VendorNumZIPField = value;
                    this.RaisePropertyChanged("VendorNumZIP");
                }
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VoidOrder {
            get {
                return this.VoidOrderField;
            }
            set {
                if ((this.VoidOrderField.Equals(value) != true)) {
                    this.VoidOrderField = value;
                    this.RaisePropertyChanged("VoidOrder");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VoidRelease {
            get {
                return this.VoidReleaseField;
            }
            set {
                if ((this.VoidReleaseField.Equals(value) != true)) {
                    this.VoidReleaseField = value;
                    this.RaisePropertyChanged("VoidRelease");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WIItemPrice {
            get {
                return this.WIItemPriceField;
            }
            set {
                if ((this.WIItemPriceField.Equals(value) != true)) {
                    this.WIItemPriceField = value;
                    this.RaisePropertyChanged("WIItemPrice");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WIItemShipCost {
            get {
                return this.WIItemShipCostField;
            }
            set {
                if ((this.WIItemShipCostField.Equals(value) != true)) {
                    this.WIItemShipCostField = value;
                    this.RaisePropertyChanged("WIItemShipCost");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WIOrder {
            get {
                return this.WIOrderField;
            }
            set {
                if ((object.ReferenceEquals(this.WIOrderField, value) != true)) {
                    this.WIOrderField = value;
                    this.RaisePropertyChanged("WIOrder");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WIOrderLine {
            get {
                return this.WIOrderLineField;
            }
            set {
                if ((object.ReferenceEquals(this.WIOrderLineField, value) != true)) {
                    this.WIOrderLineField = value;
                    this.RaisePropertyChanged("WIOrderLine");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseCode {
            get {
                return this.WarehouseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.WarehouseCodeField, value) != true)) {
                    this.WarehouseCodeField = value;
                    this.RaisePropertyChanged("WarehouseCode");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WarehouseCodeDescription {
            get {
                return this.WarehouseCodeDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.WarehouseCodeDescriptionField, value) != true)) {
                    this.WarehouseCodeDescriptionField = value;
                    this.RaisePropertyChanged("WarehouseCodeDescription");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WasRecInvoiced {
            get {
                return this.WasRecInvoicedField;
            }
            set {
                if ((this.WasRecInvoicedField.Equals(value) != true)) {
                    this.WasRecInvoicedField = value;
                    this.RaisePropertyChanged("WasRecInvoiced");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WebSKU {
            get {
                return this.WebSKUField;
            }
            set {
                if ((object.ReferenceEquals(this.WebSKUField, value) != true)) {
                    this.WebSKUField = value;
                    this.RaisePropertyChanged("WebSKU");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal WithholdTax {
            get {
                return this.WithholdTaxField;
            }
            set {
                if ((this.WithholdTaxField.Equals(value) != true)) {
                    this.WithholdTaxField = value;
                    this.RaisePropertyChanged("WithholdTax");
                }
            }
        }
    }
}
