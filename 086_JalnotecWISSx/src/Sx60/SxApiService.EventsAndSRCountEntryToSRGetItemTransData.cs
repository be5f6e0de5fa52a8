namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SxApiServiceSoap", Namespace="Infor.WS")]
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SRCountEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback SRCreateOEOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback SRGetItemBackorderDataOperationCompleted;
        
        /// <remarks/>
        public event OEPreauthCreditCardCompletedEventHandler OEPreauthCreditCardCompleted;
        
        /// <remarks/>
        public event OEPricingCompletedEventHandler OEPricingCompleted;
        
        /// <remarks/>
        public event OEPricingMultipleCompletedEventHandler OEPricingMultipleCompleted;
        
        /// <remarks/>
        public event OEPricingMultipleV2CompletedEventHandler OEPricingMultipleV2Completed;
        
        /// <remarks/>
        public event OEPricingMultipleV3CompletedEventHandler OEPricingMultipleV3Completed;
        
        /// <remarks/>
        public event OEPricingV2CompletedEventHandler OEPricingV2Completed;
        
        /// <remarks/>
        public event OEPricingV3CompletedEventHandler OEPricingV3Completed;
        
        /// <remarks/>
        public event OEPricingV4CompletedEventHandler OEPricingV4Completed;
        
        /// <remarks/>
        public event OEReleaseAllOrdersCompletedEventHandler OEReleaseAllOrdersCompleted;
        
        /// <remarks/>
        public event OESICStageUpdateCompletedEventHandler OESICStageUpdateCompleted;
        
        /// <remarks/>
        public event PDPricingMntCompletedEventHandler PDPricingMntCompleted;
        
        /// <remarks/>
        public event PingCompletedEventHandler PingCompleted;
        
        /// <remarks/>
        public event POAcknowledgementCompletedEventHandler POAcknowledgementCompleted;
        
        /// <remarks/>
        public event POAdvanceShipNoticeCompletedEventHandler POAdvanceShipNoticeCompleted;
        
        /// <remarks/>
        public event POGetDocumentListCompletedEventHandler POGetDocumentListCompleted;
        
        /// <remarks/>
        public event POGetListOfPurchaseOrdersCompletedEventHandler POGetListOfPurchaseOrdersCompleted;
        
        /// <remarks/>
        public event POGetListOfPurchaseOrdersV2CompletedEventHandler POGetListOfPurchaseOrdersV2Completed;
        
        /// <remarks/>
        public event POGetSinglePOXMLCompletedEventHandler POGetSinglePOXMLCompleted;
        
        /// <remarks/>
        public event POGetSinglePurchaseOrderCompletedEventHandler POGetSinglePurchaseOrderCompleted;
        
        /// <remarks/>
        public event POGetSinglePurchaseOrderV2CompletedEventHandler POGetSinglePurchaseOrderV2Completed;
        
        /// <remarks/>
        public event POPurchaseOrderMntCompletedEventHandler POPurchaseOrderMntCompleted;
        
        /// <remarks/>
        public event SAGetBusinessRuleCompletedEventHandler SAGetBusinessRuleCompleted;
        
        /// <remarks/>
        public event SAGetBuyerListCompletedEventHandler SAGetBuyerListCompleted;
        
        /// <remarks/>
        public event SAGetConnectionStringCompletedEventHandler SAGetConnectionStringCompleted;
        
        /// <remarks/>
        public event SAGetEnvCompletedEventHandler SAGetEnvCompleted;
        
        /// <remarks/>
        public event SAGetGenericDataListCompletedEventHandler SAGetGenericDataListCompleted;
        
        /// <remarks/>
        public event SAGetGenericDataListV2CompletedEventHandler SAGetGenericDataListV2Completed;
        
        /// <remarks/>
        public event SAGetGenericDataListV3CompletedEventHandler SAGetGenericDataListV3Completed;
        
        /// <remarks/>
        public event SAGetGenericDataListV4CompletedEventHandler SAGetGenericDataListV4Completed;
        
        /// <remarks/>
        public event SAGetInternalProcsCompletedEventHandler SAGetInternalProcsCompleted;
        
        /// <remarks/>
        public event SAGetLostBusinessListCompletedEventHandler SAGetLostBusinessListCompleted;
        
        /// <remarks/>
        public event SAGetNotesListCompletedEventHandler SAGetNotesListCompleted;
        
        /// <remarks/>
        public event SAGetProcParamsCompletedEventHandler SAGetProcParamsCompleted;
        
        /// <remarks/>
        public event SAGetReportListCompletedEventHandler SAGetReportListCompleted;
        
        /// <remarks/>
        public event SAGetReportStatusCompletedEventHandler SAGetReportStatusCompleted;
        
        /// <remarks/>
        public event SAGetRptRangeOptionsCompletedEventHandler SAGetRptRangeOptionsCompleted;
        
        /// <remarks/>
        public event SAGetRptRangeOptionsV2CompletedEventHandler SAGetRptRangeOptionsV2Completed;
        
        /// <remarks/>
        public event SAGetShipViaListCompletedEventHandler SAGetShipViaListCompleted;
        
        /// <remarks/>
        public event SAGetSingleStoredReportCompletedEventHandler SAGetSingleStoredReportCompleted;
        
        /// <remarks/>
        public event SAGetStoredReportListCompletedEventHandler SAGetStoredReportListCompleted;
        
        /// <remarks/>
        public event SAGetTermsListCompletedEventHandler SAGetTermsListCompleted;
        
        /// <remarks/>
        public event SAGetUnitOfMeasureListCompletedEventHandler SAGetUnitOfMeasureListCompleted;
        
        /// <remarks/>
        public event SANoteChangeCompletedEventHandler SANoteChangeCompleted;
        
        /// <remarks/>
        public event SASubmitReportCompletedEventHandler SASubmitReportCompleted;
        
        /// <remarks/>
        public event SASubmitReportV2CompletedEventHandler SASubmitReportV2Completed;
        
        /// <remarks/>
        public event SATableCodeMntCompletedEventHandler SATableCodeMntCompleted;
        
        /// <remarks/>
        public event SFCustomerSummaryCompletedEventHandler SFCustomerSummaryCompleted;
        
        /// <remarks/>
        public event SFGetAssortmentItemsCompletedEventHandler SFGetAssortmentItemsCompleted;
        
        /// <remarks/>
        public event SFGetBoxCompletedEventHandler SFGetBoxCompleted;
        
        /// <remarks/>
        public event SFGetCorpGroupCompletedEventHandler SFGetCorpGroupCompleted;
        
        /// <remarks/>
        public event SFGetCustCommentCompletedEventHandler SFGetCustCommentCompleted;
        
        /// <remarks/>
        public event SFGetCustomerMasterCompletedEventHandler SFGetCustomerMasterCompleted;
        
        /// <remarks/>
        public event SFGetCustomerMasterV2CompletedEventHandler SFGetCustomerMasterV2Completed;
        
        /// <remarks/>
        public event SFGetEnvironmentCompletedEventHandler SFGetEnvironmentCompleted;
        
        /// <remarks/>
        public event SFGetGenericDataCompletedEventHandler SFGetGenericDataCompleted;
        
        /// <remarks/>
        public event SFGetGenericDataV2CompletedEventHandler SFGetGenericDataV2Completed;
        
        /// <remarks/>
        public event SFGetInvoiceDetailCompletedEventHandler SFGetInvoiceDetailCompleted;
        
        /// <remarks/>
        public event SFGetOEOrderDataCompletedEventHandler SFGetOEOrderDataCompleted;
        
        /// <remarks/>
        public event SFGetOEOrderDataV2CompletedEventHandler SFGetOEOrderDataV2Completed;
        
        /// <remarks/>
        public event SFGetOEOrderDataV3CompletedEventHandler SFGetOEOrderDataV3Completed;
        
        /// <remarks/>
        public event SFGetOEOrderHistoryCompletedEventHandler SFGetOEOrderHistoryCompleted;
        
        /// <remarks/>
        public event SFGetOpenARTransactionCompletedEventHandler SFGetOpenARTransactionCompleted;
        
        /// <remarks/>
        public event SFGetOpenInvoiceCompletedEventHandler SFGetOpenInvoiceCompleted;
        
        /// <remarks/>
        public event SFGetOpenOEOrdersCompletedEventHandler SFGetOpenOEOrdersCompleted;
        
        /// <remarks/>
        public event SFGetPaidInvoiceCompletedEventHandler SFGetPaidInvoiceCompleted;
        
        /// <remarks/>
        public event SFGetPriceAvailCompletedEventHandler SFGetPriceAvailCompleted;
        
        /// <remarks/>
        public event SFGetPriceAvailMultipleCompletedEventHandler SFGetPriceAvailMultipleCompleted;
        
        /// <remarks/>
        public event SFGetPriceAvailV2CompletedEventHandler SFGetPriceAvailV2Completed;
        
        /// <remarks/>
        public event SFGetSalesStatisticsCompletedEventHandler SFGetSalesStatisticsCompleted;
        
        /// <remarks/>
        public event SFGetShipToListCompletedEventHandler SFGetShipToListCompleted;
        
        /// <remarks/>
        public event SFGetShipToListV2CompletedEventHandler SFGetShipToListV2Completed;
        
        /// <remarks/>
        public event SFGetTrackingNumCompletedEventHandler SFGetTrackingNumCompleted;
        
        /// <remarks/>
        public event SFOEOrderTotLoadCompletedEventHandler SFOEOrderTotLoadCompleted;
        
        /// <remarks/>
        public event SFOEOrderTotLoadV2CompletedEventHandler SFOEOrderTotLoadV2Completed;
        
        /// <remarks/>
        public event SFOEOrderTotLoadV3CompletedEventHandler SFOEOrderTotLoadV3Completed;
        
        /// <remarks/>
        public event SFOEOrderTotLoadV4CompletedEventHandler SFOEOrderTotLoadV4Completed;
        
        /// <remarks/>
        public event SFOEQuoteReleaseCompletedEventHandler SFOEQuoteReleaseCompleted;
        
        /// <remarks/>
        public event SFValidateCustomerCompletedEventHandler SFValidateCustomerCompleted;
        
        /// <remarks/>
        public event ICGetProdCrossReferenceListCompletedEventHandler ICGetProdCrossReferenceListCompleted;
        
        /// <remarks/>
        public event ICGetProdCrossReferenceListV2CompletedEventHandler ICGetProdCrossReferenceListV2Completed;
        
        /// <remarks/>
        public event ICGetProdPriceTypeListCompletedEventHandler ICGetProdPriceTypeListCompleted;
        
        /// <remarks/>
        public event ICGetProductAvailableDateCompletedEventHandler ICGetProductAvailableDateCompleted;
        
        /// <remarks/>
        public event ICGetProductCategoryListCompletedEventHandler ICGetProductCategoryListCompleted;
        
        /// <remarks/>
        public event ICGetProductCrossReferenceCompletedEventHandler ICGetProductCrossReferenceCompleted;
        
        /// <remarks/>
        public event ICGetProductCrossReferenceV2CompletedEventHandler ICGetProductCrossReferenceV2Completed;
        
        /// <remarks/>
        public event ICGetProductDataGeneralCompletedEventHandler ICGetProductDataGeneralCompleted;
        
        /// <remarks/>
        public event ICGetProductDataGeneralV2CompletedEventHandler ICGetProductDataGeneralV2Completed;
        
        /// <remarks/>
        public event ICGetProductDataGeneralV3CompletedEventHandler ICGetProductDataGeneralV3Completed;
        
        /// <remarks/>
        public event ICGetProductFutureAvailabilityListCompletedEventHandler ICGetProductFutureAvailabilityListCompleted;
        
        /// <remarks/>
        public event ICGetProductLineListCompletedEventHandler ICGetProductLineListCompleted;
        
        /// <remarks/>
        public event ICGetProductListCompletedEventHandler ICGetProductListCompleted;
        
        /// <remarks/>
        public event ICGetProductListV2CompletedEventHandler ICGetProductListV2Completed;
        
        /// <remarks/>
        public event ICGetProductNotesListCompletedEventHandler ICGetProductNotesListCompleted;
        
        /// <remarks/>
        public event ICGetProductNotesListV2CompletedEventHandler ICGetProductNotesListV2Completed;
        
        /// <remarks/>
        public event ICGetProductUnitOfMeasureListCompletedEventHandler ICGetProductUnitOfMeasureListCompleted;
        
        /// <remarks/>
        public event ICGetReservedProdListCompletedEventHandler ICGetReservedProdListCompleted;
        
        /// <remarks/>
        public event ICGetWarehouseDataGeneralCompletedEventHandler ICGetWarehouseDataGeneralCompleted;
        
        /// <remarks/>
        public event ICGetWarehouseListCompletedEventHandler ICGetWarehouseListCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataCostsCompletedEventHandler ICGetWhseProductDataCostsCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataCostsV2CompletedEventHandler ICGetWhseProductDataCostsV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataGeneralCompletedEventHandler ICGetWhseProductDataGeneralCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataGeneralV2CompletedEventHandler ICGetWhseProductDataGeneralV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataGeneralV3CompletedEventHandler ICGetWhseProductDataGeneralV3Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataOrderingCompletedEventHandler ICGetWhseProductDataOrderingCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataOrderingV2CompletedEventHandler ICGetWhseProductDataOrderingV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataQuantityCompletedEventHandler ICGetWhseProductDataQuantityCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataQuantityV2CompletedEventHandler ICGetWhseProductDataQuantityV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataTaxingCompletedEventHandler ICGetWhseProductDataTaxingCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataTaxingV2CompletedEventHandler ICGetWhseProductDataTaxingV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataUnitsCompletedEventHandler ICGetWhseProductDataUnitsCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataUnitsV2CompletedEventHandler ICGetWhseProductDataUnitsV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductDataUsageCompletedEventHandler ICGetWhseProductDataUsageCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductDataUsageV2CompletedEventHandler ICGetWhseProductDataUsageV2Completed;
        
        /// <remarks/>
        public event ICGetWhseProductListCompletedEventHandler ICGetWhseProductListCompleted;
        
        /// <remarks/>
        public event ICGetWhseProductListV2CompletedEventHandler ICGetWhseProductListV2Completed;
        
        /// <remarks/>
        public event ICProductActivityByWhseCompletedEventHandler ICProductActivityByWhseCompleted;
        
        /// <remarks/>
        public event ICProductAvailByWhseCompletedEventHandler ICProductAvailByWhseCompleted;
        
        /// <remarks/>
        public event ICProductMntCompletedEventHandler ICProductMntCompleted;
        
        /// <remarks/>
        public event ICReAllocateProductCompletedEventHandler ICReAllocateProductCompleted;
        
        /// <remarks/>
        public event ICWarehouseMntCompletedEventHandler ICWarehouseMntCompleted;
        
        /// <remarks/>
        public event JMFullJobMntCompletedEventHandler JMFullJobMntCompleted;
        
        /// <remarks/>
        public event KPGetListOfWorkOrdersCompletedEventHandler KPGetListOfWorkOrdersCompleted;
        
        /// <remarks/>
        public event KPGetSingleWorkOrderCompletedEventHandler KPGetSingleWorkOrderCompleted;
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event LogoffCompletedEventHandler LogoffCompleted;
        
        /// <remarks/>
        public event MDDGetAvailablePriceListsCompletedEventHandler MDDGetAvailablePriceListsCompleted;
        
        /// <remarks/>
        public event MDDGetMainUpdatesCompletedEventHandler MDDGetMainUpdatesCompleted;
        
        /// <remarks/>
        public event MDDGetRecordDeletionsCompletedEventHandler MDDGetRecordDeletionsCompleted;
        
        /// <remarks/>
        public event MDDGetRecordRenamesCompletedEventHandler MDDGetRecordRenamesCompleted;
        
        /// <remarks/>
        public event MDDGetSyncFlagsCompletedEventHandler MDDGetSyncFlagsCompleted;
        
        /// <remarks/>
        public event MDDUpdateAttributesFromMddCompletedEventHandler MDDUpdateAttributesFromMddCompleted;
        
        /// <remarks/>
        public event MDDUpdateRecordSyncStatusCompletedEventHandler MDDUpdateRecordSyncStatusCompleted;
        
        /// <remarks/>
        public event OEBatchHeaderCreateCompletedEventHandler OEBatchHeaderCreateCompleted;
        
        /// <remarks/>
        public event OEBatchHeaderUpdateCompletedEventHandler OEBatchHeaderUpdateCompleted;
        
        /// <remarks/>
        public event OEBatchLineProcessCompletedEventHandler OEBatchLineProcessCompleted;
        
        /// <remarks/>
        public event OEBillWTOrderCompletedEventHandler OEBillWTOrderCompleted;
        
        /// <remarks/>
        public event OECalcFreightRateCompletedEventHandler OECalcFreightRateCompleted;
        
        /// <remarks/>
        public event OECalcFreightWeightCompletedEventHandler OECalcFreightWeightCompleted;
        
        /// <remarks/>
        public event OEConvertBatchOrderCompletedEventHandler OEConvertBatchOrderCompleted;
        
        /// <remarks/>
        public event OECreateBatchNameCompletedEventHandler OECreateBatchNameCompleted;
        
        /// <remarks/>
        public event OECreditApprovalCompletedEventHandler OECreditApprovalCompleted;
        
        /// <remarks/>
        public event OEFullOrderMntCompletedEventHandler OEFullOrderMntCompleted;
        
        /// <remarks/>
        public event OEFullOrderMntV2CompletedEventHandler OEFullOrderMntV2Completed;
        
        /// <remarks/>
        public event OEFullOrderMntV3CompletedEventHandler OEFullOrderMntV3Completed;
        
        /// <remarks/>
        public event OEFullOrderMntV4CompletedEventHandler OEFullOrderMntV4Completed;
        
        /// <remarks/>
        public event OEFullOrderMntV5CompletedEventHandler OEFullOrderMntV5Completed;
        
        /// <remarks/>
        public event OEFullOrderMntV6CompletedEventHandler OEFullOrderMntV6Completed;
        
        /// <remarks/>
        public event OEGetAddonListCompletedEventHandler OEGetAddonListCompleted;
        
        /// <remarks/>
        public event OEGetCreditHoldOrdersCompletedEventHandler OEGetCreditHoldOrdersCompleted;
        
        /// <remarks/>
        public event OEGetEdiValidationMessagesCompletedEventHandler OEGetEdiValidationMessagesCompleted;
        
        /// <remarks/>
        public event OEGetListofBatchOrdersCompletedEventHandler OEGetListofBatchOrdersCompleted;
        
        /// <remarks/>
        public event OEGetListOfOrdersCompletedEventHandler OEGetListOfOrdersCompleted;
        
        /// <remarks/>
        public event OEGetListOfOrdersV2CompletedEventHandler OEGetListOfOrdersV2Completed;
        
        /// <remarks/>
        public event OEGetListofOrdersV3CompletedEventHandler OEGetListofOrdersV3Completed;
        
        /// <remarks/>
        public event OEGetListofOrdersV4CompletedEventHandler OEGetListofOrdersV4Completed;
        
        /// <remarks/>
        public event OEGetOrderCountsCompletedEventHandler OEGetOrderCountsCompleted;
        
        /// <remarks/>
        public event OEGetOrderCountsByCategoryCompletedEventHandler OEGetOrderCountsByCategoryCompleted;
        
        /// <remarks/>
        public event OEGetOrderCountsByCategoryV2CompletedEventHandler OEGetOrderCountsByCategoryV2Completed;
        
        /// <remarks/>
        public event OEGetOrderCountsByCategoryV3CompletedEventHandler OEGetOrderCountsByCategoryV3Completed;
        
        /// <remarks/>
        public event OEGetOrderCountsV2CompletedEventHandler OEGetOrderCountsV2Completed;
        
        /// <remarks/>
        public event OEGetShopListPastSalesCompletedEventHandler OEGetShopListPastSalesCompleted;
        
        /// <remarks/>
        public event OEGetSingleBatchOrderCompletedEventHandler OEGetSingleBatchOrderCompleted;
        
        /// <remarks/>
        public event OEGetSingleOrderCompletedEventHandler OEGetSingleOrderCompleted;
        
        /// <remarks/>
        public event APGetShipFmListCompletedEventHandler APGetShipFmListCompleted;
        
        /// <remarks/>
        public event APGetVendorDataEDICompletedEventHandler APGetVendorDataEDICompleted;
        
        /// <remarks/>
        public event APGetVendorDataGeneralCompletedEventHandler APGetVendorDataGeneralCompleted;
        
        /// <remarks/>
        public event APGetVendorDataOrderingCompletedEventHandler APGetVendorDataOrderingCompleted;
        
        /// <remarks/>
        public event APGetVendorListCompletedEventHandler APGetVendorListCompleted;
        
        /// <remarks/>
        public event APVendorMntCompletedEventHandler APVendorMntCompleted;
        
        /// <remarks/>
        public event ARCustomerMntCompletedEventHandler ARCustomerMntCompleted;
        
        /// <remarks/>
        public event ARGetContactListCompletedEventHandler ARGetContactListCompleted;
        
        /// <remarks/>
        public event ARGetContactListV2CompletedEventHandler ARGetContactListV2Completed;
        
        /// <remarks/>
        public event ARGetCustomerBalanceCompletedEventHandler ARGetCustomerBalanceCompleted;
        
        /// <remarks/>
        public event ARGetCustomerBalanceV2CompletedEventHandler ARGetCustomerBalanceV2Completed;
        
        /// <remarks/>
        public event ARGetCustomerDataImplCompletedEventHandler ARGetCustomerDataImplCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataCreditCompletedEventHandler ARGetCustomerDataCreditCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataCreditMessCompletedEventHandler ARGetCustomerDataCreditMessCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataCreditRestCompletedEventHandler ARGetCustomerDataCreditRestCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataEDICompletedEventHandler ARGetCustomerDataEDICompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataGeneralCompletedEventHandler ARGetCustomerDataGeneralCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataGeneralRestCompletedEventHandler ARGetCustomerDataGeneralRestCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataGeneralV2CompletedEventHandler ARGetCustomerDataGeneralV2Completed;
        
        /// <remarks/>
        public event ARGetCustomerDataOrderingCompletedEventHandler ARGetCustomerDataOrderingCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataOrderingRestCompletedEventHandler ARGetCustomerDataOrderingRestCompleted;
        
        /// <remarks/>
        public event ARGetCustomerDataTaxingCompletedEventHandler ARGetCustomerDataTaxingCompleted;
        
        /// <remarks/>
        public event ARGetCustomerListCompletedEventHandler ARGetCustomerListCompleted;
        
        /// <remarks/>
        public event ARGetCustomerListV2CompletedEventHandler ARGetCustomerListV2Completed;
        
        /// <remarks/>
        public event ARGetCustomerSummaryGroupsCompletedEventHandler ARGetCustomerSummaryGroupsCompleted;
        
        /// <remarks/>
        public event ARGetCustPriceTypeListCompletedEventHandler ARGetCustPriceTypeListCompleted;
        
        /// <remarks/>
        public event ARGetInvoiceListCompletedEventHandler ARGetInvoiceListCompleted;
        
        /// <remarks/>
        public event ARGetInvoiceListV2CompletedEventHandler ARGetInvoiceListV2Completed;
        
        /// <remarks/>
        public event ARGetMiscCustomerListCompletedEventHandler ARGetMiscCustomerListCompleted;
        
        /// <remarks/>
        public event ARGetShipToListCompletedEventHandler ARGetShipToListCompleted;
        
        /// <remarks/>
        public event ARGetShipToListV2CompletedEventHandler ARGetShipToListV2Completed;
        
        /// <remarks/>
        public event ARGetShipToListV3CompletedEventHandler ARGetShipToListV3Completed;
        
        /// <remarks/>
        public event CAMActivityMntCompletedEventHandler CAMActivityMntCompleted;
        
        /// <remarks/>
        public event CAMContactMntCompletedEventHandler CAMContactMntCompleted;
        
        /// <remarks/>
        public event CAMGetActivityListCompletedEventHandler CAMGetActivityListCompleted;
        
        /// <remarks/>
        public event CAMGetContactListCompletedEventHandler CAMGetContactListCompleted;
        
        /// <remarks/>
        public event CMPromoteProspectToCustomerCompletedEventHandler CMPromoteProspectToCustomerCompleted;
        
        /// <remarks/>
        public event CMProspectMntCompletedEventHandler CMProspectMntCompleted;
        
        /// <remarks/>
        public event CORGetContextCompletedEventHandler CORGetContextCompleted;
        
        /// <remarks/>
        public event CORSetContextCompletedEventHandler CORSetContextCompleted;
        
        /// <remarks/>
        public event CORSetContextV2CompletedEventHandler CORSetContextV2Completed;
        
        /// <remarks/>
        public event CRMGetInitialSyncDataCompletedEventHandler CRMGetInitialSyncDataCompleted;
        
        /// <remarks/>
        public event CRMGetMainUpdatesCompletedEventHandler CRMGetMainUpdatesCompleted;
        
        /// <remarks/>
        public event CRMGetRecordDeletionsCompletedEventHandler CRMGetRecordDeletionsCompleted;
        
        /// <remarks/>
        public event CRMGetRecordRenamesCompletedEventHandler CRMGetRecordRenamesCompleted;
        
        /// <remarks/>
        public event CRMGetSyncFlagsCompletedEventHandler CRMGetSyncFlagsCompleted;
        
        /// <remarks/>
        public event CSRequestCompletedEventHandler CSRequestCompleted;
        
        /// <remarks/>
        public event CustomCallCompletedEventHandler CustomCallCompleted;
        
        /// <remarks/>
        public event EDISaveNxtDataCompletedEventHandler EDISaveNxtDataCompleted;
        
        /// <remarks/>
        public event EDISendToJmsQCompletedEventHandler EDISendToJmsQCompleted;
        
        /// <remarks/>
        public event EMGetTransactionListCompletedEventHandler EMGetTransactionListCompleted;
        
        /// <remarks/>
        public event EMUpdateTransactionsCompletedEventHandler EMUpdateTransactionsCompleted;
        
        /// <remarks/>
        public event ESalesPunchOutReqCompletedEventHandler ESalesPunchOutReqCompleted;
        
        /// <remarks/>
        public event ESBCreateShowRequestCompletedEventHandler ESBCreateShowRequestCompleted;
        
        /// <remarks/>
        public event ESBCreateWlAdjUploadCompletedEventHandler ESBCreateWlAdjUploadCompleted;
        
        /// <remarks/>
        public event ESBCreateWlRcvUploadCompletedEventHandler ESBCreateWlRcvUploadCompleted;
        
        /// <remarks/>
        public event ESBCreateWlShpUploadCompletedEventHandler ESBCreateWlShpUploadCompleted;
        
        /// <remarks/>
        public event ESBCreateWlStatusUploadCompletedEventHandler ESBCreateWlStatusUploadCompleted;
        
        /// <remarks/>
        public event ESBDeleteMultiSetCompletedEventHandler ESBDeleteMultiSetCompleted;
        
        /// <remarks/>
        public event ESBDeleteSingleCompletedEventHandler ESBDeleteSingleCompleted;
        
        /// <remarks/>
        public event ETCCPOAcknowlegementCompletedEventHandler ETCCPOAcknowlegementCompleted;
        
        /// <remarks/>
        public event ICBinLocationMntCompletedEventHandler ICBinLocationMntCompleted;
        
        /// <remarks/>
        public event ICCustProdMntCompletedEventHandler ICCustProdMntCompleted;
        
        /// <remarks/>
        public event ICECatalogBillMaterialsCompletedEventHandler ICECatalogBillMaterialsCompleted;
        
        /// <remarks/>
        public event ICECatalogCustItemNumberCompletedEventHandler ICECatalogCustItemNumberCompleted;
        
        /// <remarks/>
        public event ICECatalogCustItemNumberV2CompletedEventHandler ICECatalogCustItemNumberV2Completed;
        
        /// <remarks/>
        public event ICECatalogItemBalanceCompletedEventHandler ICECatalogItemBalanceCompleted;
        
        /// <remarks/>
        public event ICECatalogItemBalanceV2CompletedEventHandler ICECatalogItemBalanceV2Completed;
        
        /// <remarks/>
        public event ICECatalogItemBalDeltCompletedEventHandler ICECatalogItemBalDeltCompleted;
        
        /// <remarks/>
        public event ICECatalogItemCommentsCompletedEventHandler ICECatalogItemCommentsCompleted;
        
        /// <remarks/>
        public event ICECatalogItemMastDeltCompletedEventHandler ICECatalogItemMastDeltCompleted;
        
        /// <remarks/>
        public event ICECatalogItemMasterCompletedEventHandler ICECatalogItemMasterCompleted;
        
        /// <remarks/>
        public event ICECatalogItemMasterV2CompletedEventHandler ICECatalogItemMasterV2Completed;
        
        /// <remarks/>
        public event ICECatalogItemReplacementsCompletedEventHandler ICECatalogItemReplacementsCompleted;
        
        /// <remarks/>
        public event ICECatalogSKUChangesCompletedEventHandler ICECatalogSKUChangesCompleted;
        
        /// <remarks/>
        public event ICGetCatalogDataCompletedEventHandler ICGetCatalogDataCompleted;
        
        /// <remarks/>
        public event ICGetCatalogListCompletedEventHandler ICGetCatalogListCompleted;
        
        /// <remarks/>
        public event ICGetCatalogListV2CompletedEventHandler ICGetCatalogListV2Completed;
        
        /// <remarks/>
        public event ICGetNonStockInventoryListCompletedEventHandler ICGetNonStockInventoryListCompleted;
        
        /// <remarks/>
        public event ICGetOptionalProductListCompletedEventHandler ICGetOptionalProductListCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRCountEntry", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRCountEntryResponse SRCountEntry(string connectString, string userCode, SRCountEntryRequest requestObject) {
            object[] results = this.Invoke("SRCountEntry", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SRCountEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRCountEntry(string connectString, string userCode, SRCountEntryRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SRCountEntry", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRCountEntryResponse EndSRCountEntry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SRCountEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRCountEntryAsync(string connectString, string userCode, SRCountEntryRequest requestObject) {
            this.SRCountEntryAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRCountEntryAsync(string connectString, string userCode, SRCountEntryRequest requestObject, object userState) {
            if ((this.SRCountEntryOperationCompleted == null)) {
                this.SRCountEntryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRCountEntryOperationCompleted);
            }
            this.InvokeAsync("SRCountEntry", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRCountEntryOperationCompleted, userState);
        }
        
        private void OnSRCountEntryOperationCompleted(object arg) {
            if ((this.SRCountEntryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SRCountEntryCompleted(this, new SRCountEntryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRCreateOEOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRCreateOEOrderResponse SRCreateOEOrder(string connectString, string userCode, SRCreateOEOrderRequest requestObject) {
            object[] results = this.Invoke("SRCreateOEOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SRCreateOEOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRCreateOEOrder(string connectString, string userCode, SRCreateOEOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SRCreateOEOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRCreateOEOrderResponse EndSRCreateOEOrder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SRCreateOEOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRCreateOEOrderAsync(string connectString, string userCode, SRCreateOEOrderRequest requestObject) {
            this.SRCreateOEOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRCreateOEOrderAsync(string connectString, string userCode, SRCreateOEOrderRequest requestObject, object userState) {
            if ((this.SRCreateOEOrderOperationCompleted == null)) {
                this.SRCreateOEOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRCreateOEOrderOperationCompleted);
            }
            this.InvokeAsync("SRCreateOEOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRCreateOEOrderOperationCompleted, userState);
        }
        
        private void OnSRCreateOEOrderOperationCompleted(object arg) {
            if ((this.SRCreateOEOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SRCreateOEOrderCompleted(this, new SRCreateOEOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetItemBackorderData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetItemBackorderDataResponse SRGetItemBackorderData(string connectString, string userCode, SRGetItemBackorderDataRequest requestObject) {
            object[] results = this.Invoke("SRGetItemBackorderData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SRGetItemBackorderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRGetItemBackorderData(string connectString, string userCode, SRGetItemBackorderDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SRGetItemBackorderData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRGetItemBackorderDataResponse EndSRGetItemBackorderData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetItemBackorderDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SRGetItemBackorderDataAsync(string connectString, string userCode, SRGetItemBackorderDataRequest requestObject) {
            this.SRGetItemBackorderDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SRGetItemBackorderDataAsync(string connectString, string userCode, SRGetItemBackorderDataRequest requestObject, object userState) {
            if ((this.SRGetItemBackorderDataOperationCompleted == null)) {
                this.SRGetItemBackorderDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSRGetItemBackorderDataOperationCompleted);
            }
            this.InvokeAsync("SRGetItemBackorderData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SRGetItemBackorderDataOperationCompleted, userState);
        }
        
        private void OnSRGetItemBackorderDataOperationCompleted(object arg) {
            if ((this.SRGetItemBackorderDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SRGetItemBackorderDataCompleted(this, new SRGetItemBackorderDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SRGetItemTransData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SRGetItemTransDataResponse SRGetItemTransData(string connectString, string userCode, SRGetItemTransDataRequest requestObject) {
            object[] results = this.Invoke("SRGetItemTransData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((SRGetItemTransDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSRGetItemTransData(string connectString, string userCode, SRGetItemTransDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SRGetItemTransData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SRGetItemTransDataResponse EndSRGetItemTransData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SRGetItemTransDataResponse)(results[0]));
        }
    }
}
