namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SxApiServiceSoap", Namespace="Infor.WS")]
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        private System.Threading.SendOrPostCallback SRCountEntryOperationCompleted;

        private System.Threading.SendOrPostCallback SRCreateOEOrderOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetItemBackorderDataOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetItemTransDataOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetNonStockPriceOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetOpenPOWTDataOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetReturnOrderLinesOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetTaxStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetWhseProdBalancesOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetWhseProdListDataOperationCompleted;

        private System.Threading.SendOrPostCallback SRGetWhseProductDataOperationCompleted;

        private System.Threading.SendOrPostCallback SRInventoryAdjustOperationCompleted;

        private System.Threading.SendOrPostCallback SRInventoryTransferOperationCompleted;

        private System.Threading.SendOrPostCallback SRProcessBackOrderOperationCompleted;

        private System.Threading.SendOrPostCallback SRProcessRegrindInOperationCompleted;

        private System.Threading.SendOrPostCallback SRProcessRegrindOutOperationCompleted;

        private System.Threading.SendOrPostCallback SRReceiveCustInvOperationCompleted;

        private System.Threading.SendOrPostCallback SRReceivePOOperationCompleted;

        private System.Threading.SendOrPostCallback SRReceiveWTOperationCompleted;

        private System.Threading.SendOrPostCallback SRUnavailableAdjustOperationCompleted;

        private System.Threading.SendOrPostCallback SRUpdateCountOperationCompleted;

        private System.Threading.SendOrPostCallback SRUpdateWorkOrderOperationCompleted;

        private System.Threading.SendOrPostCallback SWGetListOfRepairOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback TWLCycleCountDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLCycleCountTotalsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLGetCartonDataOperationCompleted;

        private System.Threading.SendOrPostCallback TWLGetTrackerNumOperationCompleted;

        private System.Threading.SendOrPostCallback TWLOrderStatusDetailOperationCompleted;

        private System.Threading.SendOrPostCallback TWLOrderStatusTotalsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLPutAwayDetailOperationCompleted;

        private System.Threading.SendOrPostCallback TWLPutAwayTotalsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLProductivityDetailOperationCompleted;

        private System.Threading.SendOrPostCallback TWLReceiptsDetailOperationCompleted;

        private System.Threading.SendOrPostCallback TWLReceiptsTotalsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLReplenishmentLocationDataOperationCompleted;

        private System.Threading.SendOrPostCallback TWLReplenishmentDetailOperationCompleted;

        private System.Threading.SendOrPostCallback TWLReplenishmentTotalsOperationCompleted;

        private System.Threading.SendOrPostCallback TWLWarehouseListOperationCompleted;

        private System.Threading.SendOrPostCallback WTApproveAllLinesOperationCompleted;

        private System.Threading.SendOrPostCallback WTGetListOfTransferOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback WTGetSingleTransferOrderOperationCompleted;

        private System.Threading.SendOrPostCallback WTGetSingleTransferOrderV2OperationCompleted;

        private System.Threading.SendOrPostCallback WTGetTransferCountsByCategoryOperationCompleted;

        private System.Threading.SendOrPostCallback WTTransferDeleteOrCancelOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetSingleOrderV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetSingleOrderV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEHoldAllOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback OEOrderChangeOperationCompleted;

        private System.Threading.SendOrPostCallback OEOrderCopyConvertOperationCompleted;

        private System.Threading.SendOrPostCallback OEOrderDeleteOrCancelOperationCompleted;

        private System.Threading.SendOrPostCallback OEOrderShipUnshipOperationCompleted;

        private System.Threading.SendOrPostCallback OEPreauthCreditCardOperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingOperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingMultipleV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingMultipleV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEPricingV4OperationCompleted;

        private System.Threading.SendOrPostCallback OEReleaseAllOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback OESICStageUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback PDPricingMntOperationCompleted;

        private System.Threading.SendOrPostCallback PingOperationCompleted;

        private System.Threading.SendOrPostCallback POAcknowledgementOperationCompleted;

        private System.Threading.SendOrPostCallback POAdvanceShipNoticeOperationCompleted;

        private System.Threading.SendOrPostCallback POGetDocumentListOperationCompleted;

        private System.Threading.SendOrPostCallback POGetListOfPurchaseOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback POGetListOfPurchaseOrdersV2OperationCompleted;

        private System.Threading.SendOrPostCallback POGetSinglePOXMLOperationCompleted;

        private System.Threading.SendOrPostCallback POGetSinglePurchaseOrderOperationCompleted;

        private System.Threading.SendOrPostCallback POGetSinglePurchaseOrderV2OperationCompleted;

        private System.Threading.SendOrPostCallback POPurchaseOrderMntOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetBusinessRuleOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetBuyerListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetConnectionStringOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetEnvOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetGenericDataListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetGenericDataListV2OperationCompleted;

        private System.Threading.SendOrPostCallback SAGetGenericDataListV3OperationCompleted;

        private System.Threading.SendOrPostCallback SAGetGenericDataListV4OperationCompleted;

        private System.Threading.SendOrPostCallback SAGetInternalProcsOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetLostBusinessListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetNotesListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetProcParamsOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetReportListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetReportStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetRptRangeOptionsOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetRptRangeOptionsV2OperationCompleted;

        private System.Threading.SendOrPostCallback SAGetShipViaListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetSingleStoredReportOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetStoredReportListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetTermsListOperationCompleted;

        private System.Threading.SendOrPostCallback SAGetUnitOfMeasureListOperationCompleted;

        private System.Threading.SendOrPostCallback SANoteChangeOperationCompleted;

        private System.Threading.SendOrPostCallback SASubmitReportOperationCompleted;

        private System.Threading.SendOrPostCallback SASubmitReportV2OperationCompleted;

        private System.Threading.SendOrPostCallback SATableCodeMntOperationCompleted;

        private System.Threading.SendOrPostCallback SFCustomerSummaryOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetAssortmentItemsOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetBoxOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetCorpGroupOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetCustCommentOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetCustomerMasterOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetCustomerMasterV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetEnvironmentOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetGenericDataOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetGenericDataV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetInvoiceDetailOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOEOrderDataOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOEOrderDataV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOEOrderDataV3OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOEOrderHistoryOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOpenARTransactionOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOpenInvoiceOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetOpenOEOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetPaidInvoiceOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetPriceAvailOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetPriceAvailMultipleOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetPriceAvailV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetSalesStatisticsOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetShipToListOperationCompleted;

        private System.Threading.SendOrPostCallback SFGetShipToListV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFGetTrackingNumOperationCompleted;

        private System.Threading.SendOrPostCallback SFOEOrderTotLoadOperationCompleted;

        private System.Threading.SendOrPostCallback SFOEOrderTotLoadV2OperationCompleted;

        private System.Threading.SendOrPostCallback SFOEOrderTotLoadV3OperationCompleted;

        private System.Threading.SendOrPostCallback SFOEOrderTotLoadV4OperationCompleted;

        private System.Threading.SendOrPostCallback SFOEQuoteReleaseOperationCompleted;

        private System.Threading.SendOrPostCallback SFValidateCustomerOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProdCrossReferenceListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProdCrossReferenceListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProdPriceTypeListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductAvailableDateOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductCategoryListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductCrossReferenceOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductCrossReferenceV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductDataGeneralOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductDataGeneralV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductDataGeneralV3OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductFutureAvailabilityListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductLineListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductNotesListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductNotesListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetProductUnitOfMeasureListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetReservedProdListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWarehouseDataGeneralOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWarehouseListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataCostsOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataCostsV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataGeneralOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataGeneralV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataGeneralV3OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataOrderingOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataOrderingV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataQuantityOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataQuantityV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataTaxingOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataTaxingV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataUnitsOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataUnitsV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataUsageOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductDataUsageV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetWhseProductListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICProductActivityByWhseOperationCompleted;

        private System.Threading.SendOrPostCallback ICProductAvailByWhseOperationCompleted;

        private System.Threading.SendOrPostCallback ICProductMntOperationCompleted;

        private System.Threading.SendOrPostCallback ICReAllocateProductOperationCompleted;

        private System.Threading.SendOrPostCallback ICWarehouseMntOperationCompleted;

        private System.Threading.SendOrPostCallback JMFullJobMntOperationCompleted;

        private System.Threading.SendOrPostCallback KPGetListOfWorkOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback KPGetSingleWorkOrderOperationCompleted;

        private System.Threading.SendOrPostCallback LoginOperationCompleted;

        private System.Threading.SendOrPostCallback LogoffOperationCompleted;

        private System.Threading.SendOrPostCallback MDDGetAvailablePriceListsOperationCompleted;

        private System.Threading.SendOrPostCallback MDDGetMainUpdatesOperationCompleted;

        private System.Threading.SendOrPostCallback MDDGetRecordDeletionsOperationCompleted;

        private System.Threading.SendOrPostCallback MDDGetRecordRenamesOperationCompleted;

        private System.Threading.SendOrPostCallback MDDGetSyncFlagsOperationCompleted;

        private System.Threading.SendOrPostCallback MDDUpdateAttributesFromMddOperationCompleted;

        private System.Threading.SendOrPostCallback MDDUpdateRecordSyncStatusOperationCompleted;

        private System.Threading.SendOrPostCallback OEBatchHeaderCreateOperationCompleted;

        private System.Threading.SendOrPostCallback OEBatchHeaderUpdateOperationCompleted;

        private System.Threading.SendOrPostCallback OEBatchLineProcessOperationCompleted;

        private System.Threading.SendOrPostCallback OEBillWTOrderOperationCompleted;

        private System.Threading.SendOrPostCallback OECalcFreightRateOperationCompleted;

        private System.Threading.SendOrPostCallback OECalcFreightWeightOperationCompleted;

        private System.Threading.SendOrPostCallback OEConvertBatchOrderOperationCompleted;

        private System.Threading.SendOrPostCallback OECreateBatchNameOperationCompleted;

        private System.Threading.SendOrPostCallback OECreditApprovalOperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntOperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntV4OperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntV5OperationCompleted;

        private System.Threading.SendOrPostCallback OEFullOrderMntV6OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetAddonListOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetCreditHoldOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetEdiValidationMessagesOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetListofBatchOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetListOfOrdersOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetListOfOrdersV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetListofOrdersV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetListofOrdersV4OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetOrderCountsOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetOrderCountsByCategoryOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetOrderCountsByCategoryV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetOrderCountsByCategoryV3OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetOrderCountsV2OperationCompleted;

        private System.Threading.SendOrPostCallback OEGetShopListPastSalesOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetSingleBatchOrderOperationCompleted;

        private System.Threading.SendOrPostCallback OEGetSingleOrderOperationCompleted;

        private System.Threading.SendOrPostCallback APGetShipFmListOperationCompleted;

        private System.Threading.SendOrPostCallback APGetVendorDataEDIOperationCompleted;

        private System.Threading.SendOrPostCallback APGetVendorDataGeneralOperationCompleted;

        private System.Threading.SendOrPostCallback APGetVendorDataOrderingOperationCompleted;

        private System.Threading.SendOrPostCallback APGetVendorListOperationCompleted;

        private System.Threading.SendOrPostCallback APVendorMntOperationCompleted;

        private System.Threading.SendOrPostCallback ARCustomerMntOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetContactListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetContactListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerBalanceOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerBalanceV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataImplOperationCompleted;
        
        private System.Threading.SendOrPostCallback ARGetCustomerDataCreditOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataCreditMessOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataCreditRestOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataEDIOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataGeneralOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataGeneralRestOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataGeneralV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataOrderingOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataOrderingRestOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerDataTaxingOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustomerSummaryGroupsOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetCustPriceTypeListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetInvoiceListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetInvoiceListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetMiscCustomerListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetShipToListOperationCompleted;

        private System.Threading.SendOrPostCallback ARGetShipToListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ARGetShipToListV3OperationCompleted;

        private System.Threading.SendOrPostCallback CAMActivityMntOperationCompleted;

        private System.Threading.SendOrPostCallback CAMContactMntOperationCompleted;

        private System.Threading.SendOrPostCallback CAMGetActivityListOperationCompleted;

        private System.Threading.SendOrPostCallback CAMGetContactListOperationCompleted;

        private System.Threading.SendOrPostCallback CMPromoteProspectToCustomerOperationCompleted;

        private System.Threading.SendOrPostCallback CMProspectMntOperationCompleted;

        private System.Threading.SendOrPostCallback CORGetContextOperationCompleted;

        private System.Threading.SendOrPostCallback CORSetContextOperationCompleted;

        private System.Threading.SendOrPostCallback CORSetContextV2OperationCompleted;

        private System.Threading.SendOrPostCallback CRMGetInitialSyncDataOperationCompleted;

        private System.Threading.SendOrPostCallback CRMGetMainUpdatesOperationCompleted;

        private System.Threading.SendOrPostCallback CRMGetRecordDeletionsOperationCompleted;

        private System.Threading.SendOrPostCallback CRMGetRecordRenamesOperationCompleted;

        private System.Threading.SendOrPostCallback CRMGetSyncFlagsOperationCompleted;

        private System.Threading.SendOrPostCallback CSRequestOperationCompleted;

        private System.Threading.SendOrPostCallback CustomCallOperationCompleted;

        private System.Threading.SendOrPostCallback EDISaveNxtDataOperationCompleted;

        private System.Threading.SendOrPostCallback EDISendToJmsQOperationCompleted;

        private System.Threading.SendOrPostCallback EMGetTransactionListOperationCompleted;

        private System.Threading.SendOrPostCallback EMUpdateTransactionsOperationCompleted;

        private System.Threading.SendOrPostCallback ESalesPunchOutReqOperationCompleted;

        private System.Threading.SendOrPostCallback ESBCreateShowRequestOperationCompleted;

        private System.Threading.SendOrPostCallback ESBCreateWlAdjUploadOperationCompleted;

        private System.Threading.SendOrPostCallback ESBCreateWlRcvUploadOperationCompleted;

        private System.Threading.SendOrPostCallback ESBCreateWlShpUploadOperationCompleted;

        private System.Threading.SendOrPostCallback ESBCreateWlStatusUploadOperationCompleted;

        private System.Threading.SendOrPostCallback ESBDeleteMultiSetOperationCompleted;

        private System.Threading.SendOrPostCallback ESBDeleteSingleOperationCompleted;

        private System.Threading.SendOrPostCallback ETCCPOAcknowlegementOperationCompleted;

        private System.Threading.SendOrPostCallback ICBinLocationMntOperationCompleted;

        private System.Threading.SendOrPostCallback ICCustProdMntOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogBillMaterialsOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogCustItemNumberOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogCustItemNumberV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemBalanceOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemBalanceV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemBalDeltOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemCommentsOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemMastDeltOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemMasterOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemMasterV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogItemReplacementsOperationCompleted;

        private System.Threading.SendOrPostCallback ICECatalogSKUChangesOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetCatalogDataOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetCatalogListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetCatalogListV2OperationCompleted;

        private System.Threading.SendOrPostCallback ICGetNonStockInventoryListOperationCompleted;

        private System.Threading.SendOrPostCallback ICGetOptionalProductListOperationCompleted;

        public SxApiService() {
            this.Url = "http://localhost/sxapi/sxapiservice.asmx";
        }

        public event SRCountEntryCompletedEventHandler SRCountEntryCompleted;

        public event SRCreateOEOrderCompletedEventHandler SRCreateOEOrderCompleted;

        public event SRGetItemBackorderDataCompletedEventHandler SRGetItemBackorderDataCompleted;

        public event SRGetItemTransDataCompletedEventHandler SRGetItemTransDataCompleted;

        public event SRGetNonStockPriceCompletedEventHandler SRGetNonStockPriceCompleted;

        public event SRGetOpenPOWTDataCompletedEventHandler SRGetOpenPOWTDataCompleted;

        public event SRGetReturnOrderLinesCompletedEventHandler SRGetReturnOrderLinesCompleted;

        public event SRGetTaxStatusCompletedEventHandler SRGetTaxStatusCompleted;

        public event SRGetWhseProdBalancesCompletedEventHandler SRGetWhseProdBalancesCompleted;

        public event SRGetWhseProdListDataCompletedEventHandler SRGetWhseProdListDataCompleted;

        public event SRGetWhseProductDataCompletedEventHandler SRGetWhseProductDataCompleted;

        public event SRInventoryAdjustCompletedEventHandler SRInventoryAdjustCompleted;

        public event SRInventoryTransferCompletedEventHandler SRInventoryTransferCompleted;

        public event SRProcessBackOrderCompletedEventHandler SRProcessBackOrderCompleted;

        public event SRProcessRegrindInCompletedEventHandler SRProcessRegrindInCompleted;

        public event SRProcessRegrindOutCompletedEventHandler SRProcessRegrindOutCompleted;

        public event SRReceiveCustInvCompletedEventHandler SRReceiveCustInvCompleted;

        public event SRReceivePOCompletedEventHandler SRReceivePOCompleted;

        public event SRReceiveWTCompletedEventHandler SRReceiveWTCompleted;

        public event SRUnavailableAdjustCompletedEventHandler SRUnavailableAdjustCompleted;

        public event SRUpdateCountCompletedEventHandler SRUpdateCountCompleted;

        public event SRUpdateWorkOrderCompletedEventHandler SRUpdateWorkOrderCompleted;

        public event SWGetListOfRepairOrdersCompletedEventHandler SWGetListOfRepairOrdersCompleted;

        public event TWLCycleCountDetailsCompletedEventHandler TWLCycleCountDetailsCompleted;

        public event TWLCycleCountTotalsCompletedEventHandler TWLCycleCountTotalsCompleted;

        public event TWLGetCartonDataCompletedEventHandler TWLGetCartonDataCompleted;

        public event TWLGetTrackerNumCompletedEventHandler TWLGetTrackerNumCompleted;

        public event TWLOrderStatusDetailCompletedEventHandler TWLOrderStatusDetailCompleted;

        public event TWLOrderStatusTotalsCompletedEventHandler TWLOrderStatusTotalsCompleted;

        public event TWLPutAwayDetailCompletedEventHandler TWLPutAwayDetailCompleted;

        public event TWLPutAwayTotalsCompletedEventHandler TWLPutAwayTotalsCompleted;

        public event TWLProductivityDetailCompletedEventHandler TWLProductivityDetailCompleted;

        public event TWLReceiptsDetailCompletedEventHandler TWLReceiptsDetailCompleted;

        public event TWLReceiptsTotalsCompletedEventHandler TWLReceiptsTotalsCompleted;

        public event TWLReplenishmentLocationDataCompletedEventHandler TWLReplenishmentLocationDataCompleted;

        public event TWLReplenishmentDetailCompletedEventHandler TWLReplenishmentDetailCompleted;

        public event TWLReplenishmentTotalsCompletedEventHandler TWLReplenishmentTotalsCompleted;

        public event TWLWarehouseListCompletedEventHandler TWLWarehouseListCompleted;

        public event WTApproveAllLinesCompletedEventHandler WTApproveAllLinesCompleted;

        public event WTGetListOfTransferOrdersCompletedEventHandler WTGetListOfTransferOrdersCompleted;

        public event WTGetSingleTransferOrderCompletedEventHandler WTGetSingleTransferOrderCompleted;

        public event WTGetSingleTransferOrderV2CompletedEventHandler WTGetSingleTransferOrderV2Completed;

        public event WTGetTransferCountsByCategoryCompletedEventHandler WTGetTransferCountsByCategoryCompleted;

        public event WTTransferDeleteOrCancelCompletedEventHandler WTTransferDeleteOrCancelCompleted;

        public event OEGetSingleOrderV2CompletedEventHandler OEGetSingleOrderV2Completed;

        public event OEGetSingleOrderV3CompletedEventHandler OEGetSingleOrderV3Completed;

        public event OEHoldAllOrdersCompletedEventHandler OEHoldAllOrdersCompleted;

        public event OEOrderChangeCompletedEventHandler OEOrderChangeCompleted;

        public event OEOrderCopyConvertCompletedEventHandler OEOrderCopyConvertCompleted;

        public event OEOrderDeleteOrCancelCompletedEventHandler OEOrderDeleteOrCancelCompleted;

        public event OEOrderShipUnshipCompletedEventHandler OEOrderShipUnshipCompleted;
    }
}
