/*
 * Wraps remote SOAP operations as client methods on a proxy derived from SoapHttpClientProtocol,
 * and declares the completion events for many operations. Each operation from APGetShipFmList to
 * ARGetContactListV2 can be called three ways: a blocking call, a Begin/End pair, or an Async
 * method that reports back through a Completed event. All three pass the same four values, in the
 * same order, to the base class. The base class finds the operation's SOAP settings from the name
 * string and the attribute on the blocking method. The async route stores one lazily created
 * callback delegate per operation on the instance, and the handlers relay completion to typed
 * events. No login state is kept between calls: every request carries the connection string, user
 * code and password again.
 */
namespace Jalnotec.WIS.Sx.Sx55 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        public event OEGetSingleOrderImplCompletedEventHandler OEGetSingleOrderImplCompleted;
        
        /// <remarks/>
        public event OEGetSingleOrderV2CompletedEventHandler OEGetSingleOrderV2Completed;
        
        /// <remarks/>
        public event OEGetSingleOrderV3CompletedEventHandler OEGetSingleOrderV3Completed;
        
        /// <remarks/>
        public event OEHoldAllOrdersCompletedEventHandler OEHoldAllOrdersCompleted;
        
        /// <remarks/>
        public event OEOrderChangeCompletedEventHandler OEOrderChangeCompleted;
        
        /// <remarks/>
        public event OEOrderCopyConvertCompletedEventHandler OEOrderCopyConvertCompleted;
        
        /// <remarks/>
        public event OEOrderDeleteOrCancelCompletedEventHandler OEOrderDeleteOrCancelCompleted;
        
        /// <remarks/>
        public event OEOrderShipUnshipCompletedEventHandler OEOrderShipUnshipCompleted;
        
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
        public event POGetSinglePOXMLCompletedEventHandler POGetSinglePOXMLCompleted;

        /// <remarks/>
        public event POGetSinglePurchaseOrderCompletedEventHandler POGetSinglePurchaseOrderCompleted;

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
        public event SFGetEnvironmentCompletedEventHandler SFGetEnvironmentCompleted;

        /// <remarks/>
        public event SFGetGenericDataCompletedEventHandler SFGetGenericDataCompleted;

        /// <remarks/>
        public event SFGetInvoiceDetailCompletedEventHandler SFGetInvoiceDetailCompleted;

        /// <remarks/>
        public event SFGetOEOrderDataCompletedEventHandler SFGetOEOrderDataCompleted;

        /// <remarks/>
        public event SFGetOEOrderDataV2CompletedEventHandler SFGetOEOrderDataV2Completed;

        /// <remarks/>
        public event SFGetOEOrderHistoryCompletedEventHandler SFGetOEOrderHistoryCompleted;

        /// <remarks/>
        public event SFGetOpenInvoiceCompletedEventHandler SFGetOpenInvoiceCompleted;

        /// <remarks/>
        public event SFGetOpenOEOrdersCompletedEventHandler SFGetOpenOEOrdersCompleted;

        /// <remarks/>
        public event SFGetPaidInvoiceCompletedEventHandler SFGetPaidInvoiceCompleted;

        /// <remarks/>
        public event SFGetPriceAvailCompletedEventHandler SFGetPriceAvailCompleted;

        /// <remarks/>
        public event SFGetPriceAvailV2CompletedEventHandler SFGetPriceAvailV2Completed;

        /// <remarks/>
        public event SFGetSalesStatisticsCompletedEventHandler SFGetSalesStatisticsCompleted;

        /// <remarks/>
        public event SFGetShipToListCompletedEventHandler SFGetShipToListCompleted;

        /// <remarks/>
        public event SFGetTrackingNumCompletedEventHandler SFGetTrackingNumCompleted;

        /// <remarks/>
        public event SFOEOrderTotLoadCompletedEventHandler SFOEOrderTotLoadCompleted;

        /// <remarks/>
        public event SFOEOrderTotLoadV2CompletedEventHandler SFOEOrderTotLoadV2Completed;

        /// <remarks/>
        public event SFOEQuoteReleaseCompletedEventHandler SFOEQuoteReleaseCompleted;

        /// <remarks/>
        public event SFValidateCustomerCompletedEventHandler SFValidateCustomerCompleted;

        /// <remarks/>
        public event SWGetListOfRepairOrdersCompletedEventHandler SWGetListOfRepairOrdersCompleted;

        /// <remarks/>
        public event TWLCycleCountDetailsCompletedEventHandler TWLCycleCountDetailsCompleted;

        /// <remarks/>
        public event TWLCycleCountTotalsCompletedEventHandler TWLCycleCountTotalsCompleted;

        /// <remarks/>
        public event TWLGetCartonDataCompletedEventHandler TWLGetCartonDataCompleted;

        /// <remarks/>
        public event TWLGetTrackerNumCompletedEventHandler TWLGetTrackerNumCompleted;

        /// <remarks/>
        public event TWLOrderStatusDetailCompletedEventHandler TWLOrderStatusDetailCompleted;

        /// <remarks/>
        public event TWLOrderStatusTotalsCompletedEventHandler TWLOrderStatusTotalsCompleted;

        /// <remarks/>
        public event TWLPutAwayDetailCompletedEventHandler TWLPutAwayDetailCompleted;

        /// <remarks/>
        public event TWLPutAwayTotalsCompletedEventHandler TWLPutAwayTotalsCompleted;

        /// <remarks/>
        public event TWLProductivityDetailCompletedEventHandler TWLProductivityDetailCompleted;

        /// <remarks/>
        public event TWLReceiptsDetailCompletedEventHandler TWLReceiptsDetailCompleted;

        /// <remarks/>
        public event TWLReceiptsTotalsCompletedEventHandler TWLReceiptsTotalsCompleted;

        /// <remarks/>
        public event TWLReplenishmentLocationDataCompletedEventHandler TWLReplenishmentLocationDataCompleted;

        /// <remarks/>
        public event TWLReplenishmentDetailCompletedEventHandler TWLReplenishmentDetailCompleted;

        /// <remarks/>
        public event TWLReplenishmentTotalsCompletedEventHandler TWLReplenishmentTotalsCompleted;

        /// <remarks/>
        public event TWLWarehouseListCompletedEventHandler TWLWarehouseListCompleted;

        /// <remarks/>
        public event WTApproveAllLinesCompletedEventHandler WTApproveAllLinesCompleted;

        /// <remarks/>
        public event WTGetListOfTransferOrdersCompletedEventHandler WTGetListOfTransferOrdersCompleted;

        /// <remarks/>
        public event WTGetSingleTransferOrderCompletedEventHandler WTGetSingleTransferOrderCompleted;

        /// <remarks/>
        public event WTGetTransferCountsByCategoryCompletedEventHandler WTGetTransferCountsByCategoryCompleted;

        /// <remarks/>
        public event WTTransferDeleteOrCancelCompletedEventHandler WTTransferDeleteOrCancelCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APGetShipFmList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APGetShipFmListResponse APGetShipFmList(string connectString, string userCode, string password, APGetShipFmListRequest requestObject) {
            // Invoke uses the string "APGetShipFmList" to look up this method's SOAP metadata from
            // the attribute above. That metadata is the action, the request and response
            // namespaces, and literal, wrapped encoding. If the method is renamed, the string must
            // be renamed too, or the lookup fails at run time. The array is matched to the
            // method's parameters by position. For this call it holds four elements:
            // connectString, userCode, password, requestObject. Reordering them would send the
            // values under the wrong element names. The calling thread blocks until the response
            // arrives or the proxy's Timeout expires.
            object[] results = this.Invoke("APGetShipFmList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // With no out or ref parameters, Invoke returns a one-element array, and index 0 holds
            // the deserialized return value. A SOAP fault from the server surfaces as a
            // SoapException thrown by Invoke, so this line only runs on a normal reply. If the
            // reply has no response element, the cast yields null instead of throwing.
            return ((APGetShipFmListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPGetShipFmList(string connectString, string userCode, string password, APGetShipFmListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke starts the same request as the blocking method and returns at once with
            // an IAsyncResult. The same name string is needed because the metadata is still read
            // from the blocking method's attribute. asyncState comes back through
            // IAsyncResult.AsyncState, and callback is called when the reply or a failure arrives,
            // possibly on a worker thread instead of the caller's.
            return this.BeginInvoke("APGetShipFmList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APGetShipFmListResponse EndAPGetShipFmList(System.IAsyncResult asyncResult) {
            // EndInvoke needs the IAsyncResult returned by the matching BeginAPGetShipFmList call.
            // If the request is still running, it blocks until it finishes. Errors from the
            // exchange, including SOAP faults, are thrown here instead of at Begin time.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the typed return value, as on the blocking path.
            return ((APGetShipFmListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APGetShipFmListAsync(string connectString, string userCode, string password, APGetShipFmListRequest requestObject) {
            // Passing null as userState means the completion event arrives with a null UserState.
            // The caller then cannot tell overlapping calls apart or cancel this one on its own by
            // state.
            this.APGetShipFmListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APGetShipFmListAsync(string connectString, string userCode, string password, APGetShipFmListRequest requestObject, object userState) {
            // The delegate is created on the first async call and stored on the instance. Later
            // calls reuse it instead of allocating a new one each time. The field is per proxy, so
            // a fresh proxy builds its own delegate.
            if ((this.APGetShipFmListOperationCompleted == null)) {
                // The delegate points at OnAPGetShipFmListOperationCompleted below, which the base
                // class calls once the request ends.
                this.APGetShipFmListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetShipFmListOperationCompleted);
            }
            // InvokeAsync returns without waiting. The base class records the
            // SynchronizationContext of the calling thread and posts the callback through it. A
            // call started on a UI thread therefore finishes on that thread, and a call started
            // from a context-free thread finishes on a pool thread. userState travels with the
            // call and can later be given to CancelAsync.
            this.InvokeAsync("APGetShipFmList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APGetShipFmListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured by InvokeAsync, once per finished APGetShipFmList request,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnAPGetShipFmListOperationCompleted(object arg) {
            // Subscribers are checked at completion, not at start. A handler attached after
            // APGetShipFmListAsync was called but before the reply arrives still receives it. With
            // no subscriber, the result and any error are dropped without notice.
            if ((this.APGetShipFmListCompleted != null)) {
                // The base class always passes an InvokeCompletedEventArgs here, so the cast
                // restates the concrete type that arrives as object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw results array goes into the typed event args alongside Error, Cancelled
                // and the caller's UserState. Subscribers should check Error and Cancelled before
                // using the response.
                this.APGetShipFmListCompleted(this, new APGetShipFmListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APGetVendorDataEDI", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APGetVendorDataEDIResponse APGetVendorDataEDI(string connectString, string userCode, string password, APGetVendorDataEDIRequest requestObject) {
            // Works like the blocking APGetShipFmList call, but under the "APGetVendorDataEDI"
            // name. That string must match this method and its attribute, not the request type.
            // The request object is the fourth array element, after the three login strings that
            // every operation in this proxy sends.
            object[] results = this.Invoke("APGetVendorDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 of the single-element results array. Failures have already been
            // thrown by Invoke, so a caller wanting error handling wraps the whole call in
            // try/catch.
            return ((APGetVendorDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPGetVendorDataEDI(string connectString, string userCode, string password, APGetVendorDataEDIRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Needs a matching EndAPGetVendorDataEDI call with the returned IAsyncResult to obtain
            // the response or see any failure.
            return this.BeginInvoke("APGetVendorDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APGetVendorDataEDIResponse EndAPGetVendorDataEDI(System.IAsyncResult asyncResult) {
            // Passing an IAsyncResult from a different operation's Begin method would not give
            // this operation's response, so keep each pair together.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the response.
            return ((APGetVendorDataEDIResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APGetVendorDataEDIAsync(string connectString, string userCode, string password, APGetVendorDataEDIRequest requestObject) {
            // Convenience overload that sets userState to null. Use the five-argument form when
            // several APGetVendorDataEDI calls may be outstanding at once.
            this.APGetVendorDataEDIAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APGetVendorDataEDIAsync(string connectString, string userCode, string password, APGetVendorDataEDIRequest requestObject, object userState) {
            // This field belongs to this operation only. It shares nothing with the delegates of
            // the other operations, even though they are built the same way.
            if ((this.APGetVendorDataEDIOperationCompleted == null)) {
                this.APGetVendorDataEDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataEDIOperationCompleted);
            }
            // Overlapping APGetVendorDataEDIAsync calls on one proxy all use the same callback
            // field and raise the same event. Only the userState in the event args tells their
            // completions apart.
            this.InvokeAsync("APGetVendorDataEDI", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APGetVendorDataEDIOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class's completion path, not by user code.
        /// </summary>
        private void OnAPGetVendorDataEDIOperationCompleted(object arg) {
            // Only APGetVendorDataEDICompleted is checked, so a handler on another operation's
            // event is never reached from here.
            if ((this.APGetVendorDataEDICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event is raised with this proxy as sender. A handler shared by several
                // proxies can use the sender to tell which one finished.
                this.APGetVendorDataEDICompleted(this, new APGetVendorDataEDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APGetVendorDataGeneral", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APGetVendorDataGeneralResponse APGetVendorDataGeneral(string connectString, string userCode, string password, APGetVendorDataGeneralRequest requestObject) {
            // Same blocking pattern, with the operation string "APGetVendorDataGeneral" tying the
            // call to the attribute above. The three strings go out in the request body on every
            // call, because the proxy holds no session.
            object[] results = this.Invoke("APGetVendorDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast to APGetVendorDataGeneralResponse must match the return type the serializer
            // used, which comes from this method's own signature.
            return ((APGetVendorDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPGetVendorDataGeneral(string connectString, string userCode, string password, APGetVendorDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is the only handle to the request. Losing it leaves
            // the response unreachable through the End method.
            return this.BeginInvoke("APGetVendorDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APGetVendorDataGeneralResponse EndAPGetVendorDataGeneral(System.IAsyncResult asyncResult) {
            // Calling this before the request completes blocks, so APM callers usually call it
            // inside the callback given to the Begin method.
            object[] results = this.EndInvoke(asyncResult);
            // Same extraction of element 0 as the blocking form.
            return ((APGetVendorDataGeneralResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APGetVendorDataGeneralAsync(string connectString, string userCode, string password, APGetVendorDataGeneralRequest requestObject) {
            // Sets userState to null.
            this.APGetVendorDataGeneralAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APGetVendorDataGeneralAsync(string connectString, string userCode, string password, APGetVendorDataGeneralRequest requestObject, object userState) {
            // The null check means the delegate is built once, even after many calls.
            if ((this.APGetVendorDataGeneralOperationCompleted == null)) {
                this.APGetVendorDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataGeneralOperationCompleted);
            }
            // The request starts in the background, and the method returns before any network work
            // completes. Exceptions from the exchange reach the caller only through the Error
            // property of the Completed event args, not from this call.
            this.InvokeAsync("APGetVendorDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APGetVendorDataGeneralOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's generic completion into the typed APGetVendorDataGeneralCompleted
        /// event.
        /// </summary>
        private void OnAPGetVendorDataGeneralOperationCompleted(object arg) {
            if ((this.APGetVendorDataGeneralCompleted != null)) {
                // Error, Cancelled and UserState are copied from this object unchanged.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed as the whole array. The typed args class decides how the
                // response is read from it.
                this.APGetVendorDataGeneralCompleted(this, new APGetVendorDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APGetVendorDataOrdering", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APGetVendorDataOrderingResponse APGetVendorDataOrdering(string connectString, string userCode, string password, APGetVendorDataOrderingRequest requestObject) {
            // Blocking call for "APGetVendorDataOrdering". As with the others, Invoke takes its
            // SOAP action and wrapper namespaces from the attribute on this method. Editing those
            // attribute values changes what is sent on the wire for the blocking, Begin and Async
            // forms alike.
            object[] results = this.Invoke("APGetVendorDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 is the deserialized APGetVendorDataOrderingResponse.
            return ((APGetVendorDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPGetVendorDataOrdering(string connectString, string userCode, string password, APGetVendorDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Sends the same four-element array as the blocking form, so both paths produce the
            // same request.
            return this.BeginInvoke("APGetVendorDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APGetVendorDataOrderingResponse EndAPGetVendorDataOrdering(System.IAsyncResult asyncResult) {
            // Throws any error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the typed response from index 0.
            return ((APGetVendorDataOrderingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APGetVendorDataOrderingAsync(string connectString, string userCode, string password, APGetVendorDataOrderingRequest requestObject) {
            // Calls the five-argument overload with userState set to null.
            this.APGetVendorDataOrderingAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APGetVendorDataOrderingAsync(string connectString, string userCode, string password, APGetVendorDataOrderingRequest requestObject, object userState) {
            // Created on first use. Before any async call on this proxy the field is null, which
            // this check handles.
            if ((this.APGetVendorDataOrderingOperationCompleted == null)) {
                this.APGetVendorDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataOrderingOperationCompleted);
            }
            // Completion arrives through OnAPGetVendorDataOrderingOperationCompleted on the
            // captured synchronization context.
            this.InvokeAsync("APGetVendorDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APGetVendorDataOrderingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if no handler is attached.
        /// </summary>
        private void OnAPGetVendorDataOrderingOperationCompleted(object arg) {
            if ((this.APGetVendorDataOrderingCompleted != null)) {
                // Casts arg to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises APGetVendorDataOrderingCompleted with the results, error flag,
                // cancellation flag and caller state.
                this.APGetVendorDataOrderingCompleted(this, new APGetVendorDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APGetVendorList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APGetVendorListResponse APGetVendorList(string connectString, string userCode, string password, APGetVendorListRequest requestObject) {
            // Blocking call for "APGetVendorList". The name string and the parameter order must
            // stay in line with this method's signature for the base class to build the wrapped
            // request element.
            object[] results = this.Invoke("APGetVendorList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Reads the response from index 0. A server fault has already surfaced as an exception
            // from Invoke.
            return ((APGetVendorListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPGetVendorList(string connectString, string userCode, string password, APGetVendorListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form. Pass a callback to be notified, or poll or wait on the returned
            // IAsyncResult.
            return this.BeginInvoke("APGetVendorList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APGetVendorListResponse EndAPGetVendorList(System.IAsyncResult asyncResult) {
            // Blocks until done, then returns the reply or throws the stored failure.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the APGetVendorListResponse.
            return ((APGetVendorListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APGetVendorListAsync(string connectString, string userCode, string password, APGetVendorListRequest requestObject) {
            // Sends null as userState.
            this.APGetVendorListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APGetVendorListAsync(string connectString, string userCode, string password, APGetVendorListRequest requestObject, object userState) {
            // The SendOrPostCallback is shared by every async APGetVendorList call on this proxy.
            if ((this.APGetVendorListOperationCompleted == null)) {
                this.APGetVendorListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorListOperationCompleted);
            }
            // Each call runs independently. Results arrive in the order the server replies, not
            // necessarily the order of the calls.
            this.InvokeAsync("APGetVendorList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APGetVendorListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per completed request.
        /// </summary>
        private void OnAPGetVendorListOperationCompleted(object arg) {
            // No handler means the outcome is lost.
            if ((this.APGetVendorListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The caller's userState is handed back so overlapping APGetVendorList calls can
                // be matched to their results.
                this.APGetVendorListCompleted(this, new APGetVendorListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/APVendorMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public APVendorMntResponse APVendorMnt(string connectString, string userCode, string password, APVendorMntRequest requestObject) {
            // Blocking call for "APVendorMnt", sending the three login strings followed by
            // requestObject. The serializer writes these in the order of this method's parameters.
            object[] results = this.Invoke("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 cast to APVendorMntResponse.
            return ((APVendorMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAPVendorMnt(string connectString, string userCode, string password, APVendorMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Uses the same operation name as the blocking form so BeginInvoke finds the same
            // metadata.
            return this.BeginInvoke("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public APVendorMntResponse EndAPVendorMnt(System.IAsyncResult asyncResult) {
            // Pair with BeginAPVendorMnt. Failures are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            // The typed response is at index 0.
            return ((APVendorMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void APVendorMntAsync(string connectString, string userCode, string password, APVendorMntRequest requestObject) {
            // Passes null userState to the full overload.
            this.APVendorMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void APVendorMntAsync(string connectString, string userCode, string password, APVendorMntRequest requestObject, object userState) {
            // The delegate is built only when the field is still null.
            if ((this.APVendorMntOperationCompleted == null)) {
                this.APVendorMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPVendorMntOperationCompleted);
            }
            // Calls InvokeAsync with the stored delegate and the caller's userState.
            this.InvokeAsync("APVendorMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.APVendorMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback target for APVendorMnt async completions.
        /// </summary>
        private void OnAPVendorMntOperationCompleted(object arg) {
            // Checks for subscribers at completion time.
            if ((this.APVendorMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results, Error, Cancelled and UserState to APVendorMntCompleted.
                this.APVendorMntCompleted(this, new APVendorMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARCustomerMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARCustomerMntResponse ARCustomerMnt(string connectString, string userCode, string password, ARCustomerMntRequest requestObject) {
            // Blocking call for "ARCustomerMnt". As elsewhere, the four values are positional. A
            // null requestObject is passed to the serializer as is; this code does not check it.
            object[] results = this.Invoke("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts index 0 to ARCustomerMntResponse.
            return ((ARCustomerMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARCustomerMnt(string connectString, string userCode, string password, ARCustomerMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form for ARCustomerMnt.
            return this.BeginInvoke("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARCustomerMntResponse EndARCustomerMnt(System.IAsyncResult asyncResult) {
            // Blocks if needed and rethrows errors.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the response from index 0.
            return ((ARCustomerMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARCustomerMntAsync(string connectString, string userCode, string password, ARCustomerMntRequest requestObject) {
            // Sends null as userState.
            this.ARCustomerMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARCustomerMntAsync(string connectString, string userCode, string password, ARCustomerMntRequest requestObject, object userState) {
            // Lazily creates the per-instance callback.
            if ((this.ARCustomerMntOperationCompleted == null)) {
                this.ARCustomerMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARCustomerMntOperationCompleted);
            }
            // Starts the request asynchronously.
            this.InvokeAsync("ARCustomerMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARCustomerMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for ARCustomerMnt completions.
        /// </summary>
        private void OnARCustomerMntOperationCompleted(object arg) {
            if ((this.ARCustomerMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ARCustomerMntCompleted with this proxy as sender.
                this.ARCustomerMntCompleted(this, new ARCustomerMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetContactList", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetContactListResponse ARGetContactList(string connectString, string userCode, string password, ARGetContactListRequest requestObject) {
            // Blocking call for "ARGetContactList". It is a separate SOAP action from
            // ARGetContactListV2 below, with its own request and response types, so the two cannot
            // share request objects.
            object[] results = this.Invoke("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 is cast to ARGetContactListResponse.
            return ((ARGetContactListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetContactList(string connectString, string userCode, string password, ARGetContactListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form. asyncState is returned through the IAsyncResult.
            return this.BeginInvoke("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetContactListResponse EndARGetContactList(System.IAsyncResult asyncResult) {
            // Must receive the IAsyncResult from BeginARGetContactList.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the typed response.
            return ((ARGetContactListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetContactListAsync(string connectString, string userCode, string password, ARGetContactListRequest requestObject) {
            // Forwards with null userState.
            this.ARGetContactListAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetContactListAsync(string connectString, string userCode, string password, ARGetContactListRequest requestObject, object userState) {
            // This delegate field is separate from the one for ARGetContactListV2.
            if ((this.ARGetContactListOperationCompleted == null)) {
                this.ARGetContactListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetContactListOperationCompleted);
            }
            // The request goes out on a background path, and the outcome comes back through the
            // handler below.
            this.InvokeAsync("ARGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetContactListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished ARGetContactList async call.
        /// </summary>
        private void OnARGetContactListOperationCompleted(object arg) {
            // With no subscriber the result is dropped.
            if ((this.ARGetContactListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class's outcome into ARGetContactListCompletedEventArgs.
                this.ARGetContactListCompleted(this, new ARGetContactListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ARGetContactListV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ARGetContactListV2Response ARGetContactListV2(string connectString, string userCode, string password, ARGetContactListV2Request requestObject) {
            // Blocking call for "ARGetContactListV2". Its own attribute gives it its own SOAP
            // action, separate from the ARGetContactList call above.
            object[] results = this.Invoke("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 is cast to ARGetContactListV2Response.
            return ((ARGetContactListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginARGetContactListV2(string connectString, string userCode, string password, ARGetContactListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin form for ARGetContactListV2.
            return this.BeginInvoke("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ARGetContactListV2Response EndARGetContactListV2(System.IAsyncResult asyncResult) {
            // Pairs with BeginARGetContactListV2.
            object[] results = this.EndInvoke(asyncResult);
            // Returns the response from index 0.
            return ((ARGetContactListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ARGetContactListV2Async(string connectString, string userCode, string password, ARGetContactListV2Request requestObject) {
            // Forwards with null userState.
            this.ARGetContactListV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <remarks/>
        public void ARGetContactListV2Async(string connectString, string userCode, string password, ARGetContactListV2Request requestObject, object userState) {
            // Built once per proxy on the first ARGetContactListV2Async call.
            if ((this.ARGetContactListV2OperationCompleted == null)) {
                // The delegate targets OnARGetContactListV2OperationCompleted, which the base
                // class calls when the request ends.
                this.ARGetContactListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnARGetContactListV2OperationCompleted);
            }
            // Returns at once. Completion is posted through the captured synchronization context
            // to the handler named above, together with the caller's userState.
            this.InvokeAsync("ARGetContactListV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ARGetContactListV2OperationCompleted, userState);
        }
    }
}
