#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PartServiceSoap", Namespace="http://epicor.com/webservices/")]
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private System.Threading.SendOrPostCallback GetPartWhereUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPartXRefInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSNFormatOperationCompleted;
        
        private System.Threading.SendOrPostCallback GlbPartsExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasIntrastatOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsRunOutOnHandOperationCompleted;
        
        private System.Threading.SendOrPostCallback LinkGlbPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnChangePESUNATOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnChangePlantOperationCompleted;
        
        private System.Threading.SendOrPostCallback OnChangeSNLastUsedSeqOperationCompleted;
        
        private System.Threading.SendOrPostCallback partCOOAfterGetRowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartIsActiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartIsSalesKitOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreLinkGlbPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback PromptForPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenamePartRevOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMRPRecalcFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNextGeneratedLotNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback SkipGlbPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback UnlinkGlbPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateInspectionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateInspVendorOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateUOMConvChangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateUOMConvTransOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowDimensionMaintenanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowInventoryInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowLotMaintenanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowPurchasingInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowViewLotCostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeMRPWarningOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartBinInfoKBCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartBuyToOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartCommodityCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartGlobalPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartPlantBuyToOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartPlantSourceTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartPlantUrgentVendorIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartPlantVendorIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartProdCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartRestrictionManualOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartRestrictionTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartRestrictSubstanceOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartRevApprovedOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartSNBaseDataTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartSNMaskPrefixSuffixOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartSubsPartNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartTrackDimensionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartTrackLotsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartTrackSerialNumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartTypeCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartUOMConvOverrideOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePartWhseKBCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePlantSNBaseDataTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePlantSNMaskPrefixSuffixOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeQtyBearingOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeSNMaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeUOMClassIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeUOMCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChanginPartRestrictSubsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAltMethodForDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckConfigForDeleteOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckCOOPercentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckDuplicateCOOOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPartChangesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConstructExampleStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMRPJobsOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteMultiLevelRulesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicatePartOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindFirstPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindPartAndGetRowIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCodeDescListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustNumFromRowIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGlbPartListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListByWarehouseBinOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListFilterPlantsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListFromSelectedKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMfgPartFromRowIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewEntityGLCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartAttchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartAuditOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartBinInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartCOOOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartCOPartOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartDimOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartLangDescOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartPCOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartPlantOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRestrictionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRestrictSubstOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRevOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRevAttchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRevInspPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRevInspPlanAttchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartRevInspVendOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartSubsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewPartWhseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewTaxExemptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPartForLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPartFromRowIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPartGlobalFieldsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public PartService() {
            this.Url = global::Jalnotec.WIS.Epicor.Properties.Settings.Default.Jalnotec_WindowsIntegrationPlugins_Epicor_Epicor9PartService_PartService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetPartWhereUsedCompletedEventHandler GetPartWhereUsedCompleted;
        
        /// <remarks/>
        public event GetPartXRefInfoCompletedEventHandler GetPartXRefInfoCompleted;
        
        /// <remarks/>
        public event GetRowsCompletedEventHandler GetRowsCompleted;
        
        /// <remarks/>
        public event getSNFormatCompletedEventHandler getSNFormatCompleted;
        
        /// <remarks/>
        public event GlbPartsExistCompletedEventHandler GlbPartsExistCompleted;
        
        /// <remarks/>
        public event HasIntrastatCompletedEventHandler HasIntrastatCompleted;
        
        /// <remarks/>
        public event IsRunOutOnHandCompletedEventHandler IsRunOutOnHandCompleted;
        
        /// <remarks/>
        public event LinkGlbPartCompletedEventHandler LinkGlbPartCompleted;
        
        /// <remarks/>
        public event OnChangePESUNATCompletedEventHandler OnChangePESUNATCompleted;
        
        /// <remarks/>
        public event OnChangePlantCompletedEventHandler OnChangePlantCompleted;
        
        /// <remarks/>
        public event OnChangeSNLastUsedSeqCompletedEventHandler OnChangeSNLastUsedSeqCompleted;
        
        /// <remarks/>
        public event partCOOAfterGetRowsCompletedEventHandler partCOOAfterGetRowsCompleted;
        
        /// <remarks/>
        public event PartExistsCompletedEventHandler PartExistsCompleted;
        
        /// <remarks/>
        public event PartIsActiveCompletedEventHandler PartIsActiveCompleted;
        
        /// <remarks/>
        public event PartIsSalesKitCompletedEventHandler PartIsSalesKitCompleted;
        
        /// <remarks/>
        public event PreLinkGlbPartCompletedEventHandler PreLinkGlbPartCompleted;
        
        /// <remarks/>
        public event PromptForPasswordCompletedEventHandler PromptForPasswordCompleted;
        
        /// <remarks/>
        public event RenamePartRevCompletedEventHandler RenamePartRevCompleted;
        
        /// <remarks/>
        public event SetMRPRecalcFlagCompletedEventHandler SetMRPRecalcFlagCompleted;
        
        /// <remarks/>
        public event SetNextGeneratedLotNumCompletedEventHandler SetNextGeneratedLotNumCompleted;
        
        /// <remarks/>
        public event SkipGlbPartCompletedEventHandler SkipGlbPartCompleted;
        
        /// <remarks/>
        public event UnlinkGlbPartCompletedEventHandler UnlinkGlbPartCompleted;
        
        /// <remarks/>
        public event UpdateCompletedEventHandler UpdateCompleted;
        
        /// <remarks/>
        public event ValidateInspectionCompletedEventHandler ValidateInspectionCompleted;
        
        /// <remarks/>
        public event ValidateInspVendorCompletedEventHandler ValidateInspVendorCompleted;
        
        /// <remarks/>
        public event ValidateUOMConvChangeCompletedEventHandler ValidateUOMConvChangeCompleted;
        
        /// <remarks/>
        public event ValidateUOMConvTransCompletedEventHandler ValidateUOMConvTransCompleted;
        
        /// <remarks/>
        public event AllowDimensionMaintenanceCompletedEventHandler AllowDimensionMaintenanceCompleted;
        
        /// <remarks/>
        public event AllowInventoryInfoCompletedEventHandler AllowInventoryInfoCompleted;
        
        /// <remarks/>
        public event AllowLotMaintenanceCompletedEventHandler AllowLotMaintenanceCompleted;
        
        /// <remarks/>
        public event AllowPurchasingInfoCompletedEventHandler AllowPurchasingInfoCompleted;
        
        /// <remarks/>
        public event AllowViewLotCostsCompletedEventHandler AllowViewLotCostsCompleted;
        
        /// <remarks/>
        public event ChangeMRPWarningCompletedEventHandler ChangeMRPWarningCompleted;
        
        /// <remarks/>
        public event ChangePartBinInfoKBCodeCompletedEventHandler ChangePartBinInfoKBCodeCompleted;
        
        /// <remarks/>
        public event ChangePartBuyToOrderCompletedEventHandler ChangePartBuyToOrderCompleted;
        
        /// <remarks/>
        public event ChangePartCommodityCodeCompletedEventHandler ChangePartCommodityCodeCompleted;
        
        /// <remarks/>
        public event ChangePartGlobalPartCompletedEventHandler ChangePartGlobalPartCompleted;
        
        /// <remarks/>
        public event ChangePartNumCompletedEventHandler ChangePartNumCompleted;
        
        /// <remarks/>
        public event ChangePartPlantBuyToOrderCompletedEventHandler ChangePartPlantBuyToOrderCompleted;
        
        /// <remarks/>
        public event ChangePartPlantSourceTypeCompletedEventHandler ChangePartPlantSourceTypeCompleted;
        
        /// <remarks/>
        public event ChangePartPlantUrgentVendorIDCompletedEventHandler ChangePartPlantUrgentVendorIDCompleted;
        
        /// <remarks/>
        public event ChangePartPlantVendorIDCompletedEventHandler ChangePartPlantVendorIDCompleted;
        
        /// <remarks/>
        public event ChangePartProdCodeCompletedEventHandler ChangePartProdCodeCompleted;
        
        /// <remarks/>
        public event ChangePartRestrictionManualCompletedEventHandler ChangePartRestrictionManualCompleted;
        
        /// <remarks/>
        public event ChangePartRestrictionTypeCompletedEventHandler ChangePartRestrictionTypeCompleted;
        
        /// <remarks/>
        public event ChangePartRestrictSubstanceCompletedEventHandler ChangePartRestrictSubstanceCompleted;
        
        /// <remarks/>
        public event ChangePartRevApprovedCompletedEventHandler ChangePartRevApprovedCompleted;
        
        /// <remarks/>
        public event ChangePartSNBaseDataTypeCompletedEventHandler ChangePartSNBaseDataTypeCompleted;
        
        /// <remarks/>
        public event ChangePartSNMaskPrefixSuffixCompletedEventHandler ChangePartSNMaskPrefixSuffixCompleted;
        
        /// <remarks/>
        public event ChangePartSubsPartNumCompletedEventHandler ChangePartSubsPartNumCompleted;
        
        /// <remarks/>
        public event ChangePartTrackDimensionCompletedEventHandler ChangePartTrackDimensionCompleted;
        
        /// <remarks/>
        public event ChangePartTrackLotsCompletedEventHandler ChangePartTrackLotsCompleted;
        
        /// <remarks/>
        public event ChangePartTrackSerialNumCompletedEventHandler ChangePartTrackSerialNumCompleted;
        
        /// <remarks/>
        public event ChangePartTypeCodeCompletedEventHandler ChangePartTypeCodeCompleted;
        
        /// <remarks/>
        public event ChangePartUOMConvOverrideCompletedEventHandler ChangePartUOMConvOverrideCompleted;
        
        /// <remarks/>
        public event ChangePartWhseKBCodeCompletedEventHandler ChangePartWhseKBCodeCompleted;
        
        /// <remarks/>
        public event ChangePlantSNBaseDataTypeCompletedEventHandler ChangePlantSNBaseDataTypeCompleted;
        
        /// <remarks/>
        public event ChangePlantSNMaskPrefixSuffixCompletedEventHandler ChangePlantSNMaskPrefixSuffixCompleted;
        
        /// <remarks/>
        public event ChangeQtyBearingCompletedEventHandler ChangeQtyBearingCompleted;
        
        /// <remarks/>
        public event ChangeSNMaskCompletedEventHandler ChangeSNMaskCompleted;
        
        /// <remarks/>
        public event ChangeUOMClassIDCompletedEventHandler ChangeUOMClassIDCompleted;
        
        /// <remarks/>
        public event ChangeUOMCodeCompletedEventHandler ChangeUOMCodeCompleted;
        
        /// <remarks/>
        public event ChanginPartRestrictSubsCompletedEventHandler ChanginPartRestrictSubsCompleted;
        
        /// <remarks/>
        public event CheckAltMethodForDeleteCompletedEventHandler CheckAltMethodForDeleteCompleted;
        
        /// <remarks/>
        public event CheckConfigForDeleteCompletedEventHandler CheckConfigForDeleteCompleted;
        
        /// <remarks/>
        public event CheckCOOPercentsCompletedEventHandler CheckCOOPercentsCompleted;
        
        /// <remarks/>
        public event CheckDuplicateCOOCompletedEventHandler CheckDuplicateCOOCompleted;
        
        /// <remarks/>
        public event CheckPartChangesCompletedEventHandler CheckPartChangesCompleted;
        
        /// <remarks/>
        public event ConstructExampleStringCompletedEventHandler ConstructExampleStringCompleted;
        
        /// <remarks/>
        public event DeleteByIDCompletedEventHandler DeleteByIDCompleted;
        
        /// <remarks/>
        public event DeleteMRPJobsCompletedEventHandler DeleteMRPJobsCompleted;
        
        /// <remarks/>
        public event DeleteMultiLevelRulesCompletedEventHandler DeleteMultiLevelRulesCompleted;
        
        /// <remarks/>
        public event DuplicatePartCompletedEventHandler DuplicatePartCompleted;
        
        /// <remarks/>
        public event FindFirstPartCompletedEventHandler FindFirstPartCompleted;
        
        /// <remarks/>
        public event FindPartCompletedEventHandler FindPartCompleted;
        
        /// <remarks/>
        public event FindPartAndGetRowIDCompletedEventHandler FindPartAndGetRowIDCompleted;
        
        /// <remarks/>
        public event GetByIDCompletedEventHandler GetByIDCompleted;
        
        /// <remarks/>
        public event GetCodeDescListCompletedEventHandler GetCodeDescListCompleted;
        
        /// <remarks/>
        public event GetCustNumFromRowIDCompletedEventHandler GetCustNumFromRowIDCompleted;
        
        /// <remarks/>
        public event GetGlbPartListCompletedEventHandler GetGlbPartListCompleted;
        
        /// <remarks/>
        public event GetListCompletedEventHandler GetListCompleted;
        
        /// <remarks/>
        public event GetListByWarehouseBinCompletedEventHandler GetListByWarehouseBinCompleted;
        
        /// <remarks/>
        public event GetListFilterPlantsCompletedEventHandler GetListFilterPlantsCompleted;
        
        /// <remarks/>
        public event GetListFromSelectedKeysCompletedEventHandler GetListFromSelectedKeysCompleted;
        
        /// <remarks/>
        public event GetMfgPartFromRowIDCompletedEventHandler GetMfgPartFromRowIDCompleted;
        
        /// <remarks/>
        public event GetNewEntityGLCCompletedEventHandler GetNewEntityGLCCompleted;
        
        /// <remarks/>
        public event GetNewPartCompletedEventHandler GetNewPartCompleted;
        
        /// <remarks/>
        public event GetNewPartAttchCompletedEventHandler GetNewPartAttchCompleted;
        
        /// <remarks/>
        public event GetNewPartAuditCompletedEventHandler GetNewPartAuditCompleted;
        
        /// <remarks/>
        public event GetNewPartBinInfoCompletedEventHandler GetNewPartBinInfoCompleted;
        
        /// <remarks/>
        public event GetNewPartCOOCompletedEventHandler GetNewPartCOOCompleted;
        
        /// <remarks/>
        public event GetNewPartCOPartCompletedEventHandler GetNewPartCOPartCompleted;
        
        /// <remarks/>
        public event GetNewPartDimCompletedEventHandler GetNewPartDimCompleted;
        
        /// <remarks/>
        public event GetNewPartLangDescCompletedEventHandler GetNewPartLangDescCompleted;
        
        /// <remarks/>
        public event GetNewPartPCCompletedEventHandler GetNewPartPCCompleted;
        
        /// <remarks/>
        public event GetNewPartPlantCompletedEventHandler GetNewPartPlantCompleted;
        
        /// <remarks/>
        public event GetNewPartRestrictionCompletedEventHandler GetNewPartRestrictionCompleted;
        
        /// <remarks/>
        public event GetNewPartRestrictSubstCompletedEventHandler GetNewPartRestrictSubstCompleted;
        
        /// <remarks/>
        public event GetNewPartRevCompletedEventHandler GetNewPartRevCompleted;
        
        /// <remarks/>
        public event GetNewPartRevAttchCompletedEventHandler GetNewPartRevAttchCompleted;
        
        /// <remarks/>
        public event GetNewPartRevInspPlanCompletedEventHandler GetNewPartRevInspPlanCompleted;
        
        /// <remarks/>
        public event GetNewPartRevInspPlanAttchCompletedEventHandler GetNewPartRevInspPlanAttchCompleted;
        
        /// <remarks/>
        public event GetNewPartRevInspVendCompletedEventHandler GetNewPartRevInspVendCompleted;
        
        /// <remarks/>
        public event GetNewPartSubsCompletedEventHandler GetNewPartSubsCompleted;
        
        /// <remarks/>
        public event GetNewPartWhseCompletedEventHandler GetNewPartWhseCompleted;
        
        /// <remarks/>
        public event GetNewTaxExemptCompletedEventHandler GetNewTaxExemptCompleted;
        
        /// <remarks/>
        public event GetPartForLinkCompletedEventHandler GetPartForLinkCompleted;
        
        /// <remarks/>
        public event GetPartFromRowIDCompletedEventHandler GetPartFromRowIDCompleted;
        
        /// <remarks/>
        public event GetPartGlobalFieldsCompletedEventHandler GetPartGlobalFieldsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPartWhereUsed", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartWhereUsedDataSetType GetPartWhereUsed(string CompanyID, string whereUsedPartNum, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("GetPartWhereUsed", new object[] {
                        CompanyID,
                        whereUsedPartNum,
                        pageSize,
                        absolutePage,
                        callContextIn});
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartWhereUsedDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void GetPartWhereUsedAsync(string CompanyID, string whereUsedPartNum, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetPartWhereUsedAsync(CompanyID, whereUsedPartNum, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <remarks/>
        public void GetPartWhereUsedAsync(string CompanyID, string whereUsedPartNum, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetPartWhereUsedOperationCompleted == null)) {
                this.GetPartWhereUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPartWhereUsedOperationCompleted);
            }
            this.InvokeAsync("GetPartWhereUsed", new object[] {
                        CompanyID,
                        whereUsedPartNum,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetPartWhereUsedOperationCompleted, userState);
        }
        
        private void OnGetPartWhereUsedOperationCompleted(object arg) {
            if ((this.GetPartWhereUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPartWhereUsedCompleted(this, new GetPartWhereUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPartXRefInfo", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPartXRefInfo(string CompanyID, ref string partNum, string sysRowID, string rowType, CallContextDataSetType callContextIn, out string serialWarning, out string questionString, out bool multipleMatch, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("GetPartXRefInfo", new object[] {
                        CompanyID,
                        partNum,
                        sysRowID,
                        rowType,
                        callContextIn});
            partNum = ((string)(results[1]));
            serialWarning = ((string)(results[2]));
            questionString = ((string)(results[3]));
            multipleMatch = ((bool)(results[4]));
            callContextOut = ((CallContextDataSetType)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetPartXRefInfoAsync(string CompanyID, string partNum, string sysRowID, string rowType, CallContextDataSetType callContextIn) {
            this.GetPartXRefInfoAsync(CompanyID, partNum, sysRowID, rowType, callContextIn, null);
        }
        
        /// <remarks/>
        public void GetPartXRefInfoAsync(string CompanyID, string partNum, string sysRowID, string rowType, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetPartXRefInfoOperationCompleted == null)) {
                this.GetPartXRefInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPartXRefInfoOperationCompleted);
            }
            this.InvokeAsync("GetPartXRefInfo", new object[] {
                        CompanyID,
                        partNum,
                        sysRowID,
                        rowType,
                        callContextIn}, this.GetPartXRefInfoOperationCompleted, userState);
        }
        
        private void OnGetPartXRefInfoOperationCompleted(object arg) {
            if ((this.GetPartXRefInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPartXRefInfoCompleted(this, new GetPartXRefInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetRows", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetRows(string CompanyID, string whereClausePart, string whereClausePartAttch, string whereClausePartCOO, string whereClausePartDim, string whereClausePartLangDesc, string whereClausePartPlant, string whereClausePartRestriction, string whereClausePartRestrictSubst, string whereClausePartRev, string whereClausePartRevAttch, string whereClausePartAudit, string whereClausePartCOPart, string whereClausePartRevInspPlan, string whereClausePartRevInspPlanAttch, string whereClausePartRevInspVend, string whereClausePartSubs, string whereClausePartBinInfo, string whereClausePartPC, string whereClausePartWhse, string whereClausePartUOM, string whereClauseEntityGLC, string whereClauseTaxExempt, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("GetRows", new object[] {
                        CompanyID,
                        whereClausePart,
                        whereClausePartAttch,
                        whereClausePartCOO,
                        whereClausePartDim,
                        whereClausePartLangDesc,
                        whereClausePartPlant,
                        whereClausePartRestriction,
                        whereClausePartRestrictSubst,
                        whereClausePartRev,
                        whereClausePartRevAttch,
                        whereClausePartAudit,
                        whereClausePartCOPart,
                        whereClausePartRevInspPlan,
                        whereClausePartRevInspPlanAttch,
                        whereClausePartRevInspVend,
                        whereClausePartSubs,
                        whereClausePartBinInfo,
                        whereClausePartPC,
                        whereClausePartWhse,
                        whereClausePartUOM,
                        whereClauseEntityGLC,
                        whereClauseTaxExempt,
                        pageSize,
                        absolutePage,
                        callContextIn});
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void GetRowsAsync(string CompanyID, string whereClausePart, string whereClausePartAttch, string whereClausePartCOO, string whereClausePartDim, string whereClausePartLangDesc, string whereClausePartPlant, string whereClausePartRestriction, string whereClausePartRestrictSubst, string whereClausePartRev, string whereClausePartRevAttch, string whereClausePartAudit, string whereClausePartCOPart, string whereClausePartRevInspPlan, string whereClausePartRevInspPlanAttch, string whereClausePartRevInspVend, string whereClausePartSubs, string whereClausePartBinInfo, string whereClausePartPC, string whereClausePartWhse, string whereClausePartUOM, string whereClauseEntityGLC, string whereClauseTaxExempt, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetRowsAsync(CompanyID, whereClausePart, whereClausePartAttch, whereClausePartCOO, whereClausePartDim, whereClausePartLangDesc, whereClausePartPlant, whereClausePartRestriction, whereClausePartRestrictSubst, whereClausePartRev, whereClausePartRevAttch, whereClausePartAudit, whereClausePartCOPart, whereClausePartRevInspPlan, whereClausePartRevInspPlanAttch, whereClausePartRevInspVend, whereClausePartSubs, whereClausePartBinInfo, whereClausePartPC, whereClausePartWhse, whereClausePartUOM, whereClauseEntityGLC, whereClauseTaxExempt, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <remarks/>
        public void GetRowsAsync(string CompanyID, string whereClausePart, string whereClausePartAttch, string whereClausePartCOO, string whereClausePartDim, string whereClausePartLangDesc, string whereClausePartPlant, string whereClausePartRestriction, string whereClausePartRestrictSubst, string whereClausePartRev, string whereClausePartRevAttch, string whereClausePartAudit, string whereClausePartCOPart, string whereClausePartRevInspPlan, string whereClausePartRevInspPlanAttch, string whereClausePartRevInspVend, string whereClausePartSubs, string whereClausePartBinInfo, string whereClausePartPC, string whereClausePartWhse, string whereClausePartUOM, string whereClauseEntityGLC, string whereClauseTaxExempt, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetRowsOperationCompleted == null)) {
                this.GetRowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRowsOperationCompleted);
            }
            this.InvokeAsync("GetRows", new object[] {
                        CompanyID,
                        whereClausePart,
                        whereClausePartAttch,
                        whereClausePartCOO,
                        whereClausePartDim,
                        whereClausePartLangDesc,
                        whereClausePartPlant,
                        whereClausePartRestriction,
                        whereClausePartRestrictSubst,
                        whereClausePartRev,
                        whereClausePartRevAttch,
                        whereClausePartAudit,
                        whereClausePartCOPart,
                        whereClausePartRevInspPlan,
                        whereClausePartRevInspPlanAttch,
                        whereClausePartRevInspVend,
                        whereClausePartSubs,
                        whereClausePartBinInfo,
                        whereClausePartPC,
                        whereClausePartWhse,
                        whereClausePartUOM,
                        whereClauseEntityGLC,
                        whereClauseTaxExempt,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetRowsOperationCompleted, userState);
        }
        
        private void OnGetRowsOperationCompleted(object arg) {
            if ((this.GetRowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRowsCompleted(this, new GetRowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/getSNFormat", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getSNFormat(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("getSNFormat", new object[] {
                        CompanyID,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((string)(results[0]));
        }
    }
}

#pragma warning restore 1591
