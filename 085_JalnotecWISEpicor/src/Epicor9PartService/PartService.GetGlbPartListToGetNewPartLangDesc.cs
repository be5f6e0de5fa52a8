#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml;
    using Microsoft.Web.Services3;
    
    
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {

        /// <summary>
        /// The first attribute argument becomes the SOAPAction header. Literal use with Wrapped
        /// style serializes the three inputs as child elements of one request element named after
        /// the operation, in the namespace given here. Changing any of these strings changes the
        /// wire format, so the server must accept the new form.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetGlbPartList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GlbPartDataSetType GetGlbPartList(string CompanyID, string glbPartNumList, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Invoke finds this method's serialization metadata by the name string, so the string
            // must stay equal to the C# method name. The array maps onto the request elements by
            // position, so its order must follow the parameter order.
            object[] results = this.Invoke("GetGlbPartList", new object[] {
                        CompanyID,
                        glbPartNumList,
                        callContextIn});
            // Out values follow the return value in the results array, in the order the out
            // parameters are declared; here only the call context comes back, so it is at slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Slot 0 holds the deserialized return value. For example, a response that yields
            // [partSet, ctx] returns partSet and sets callContextOut to ctx.
            return ((GlbPartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the next overload with a null user state, so the Completed event for this
        /// call reports a null UserState.
        /// </summary>
        public void GetGlbPartListAsync(string CompanyID, string glbPartNumList, CallContextDataSetType callContextIn) {
            this.GetGlbPartListAsync(CompanyID, glbPartNumList, callContextIn, null);
        }
        
        /// <summary>
        /// The user state is passed to InvokeAsync without being changed and comes back in the
        /// event args, where a handler can use it to match a completion to the call that started
        /// it.
        /// </summary>
        public void GetGlbPartListAsync(string CompanyID, string glbPartNumList, CallContextDataSetType callContextIn, object userState) {
            // The delegate is created only on the first async call and is stored for later calls,
            // so repeated calls reuse one callback instead of allocating a new one each time.
            if ((this.GetGlbPartListOperationCompleted == null)) {
                this.GetGlbPartListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGlbPartListOperationCompleted);
            }
            // InvokeAsync returns at once. The request runs in the background, and the callback is
            // posted with the user state when the response or an error arrives. The argument order
            // must match the blocking GetGlbPartList so that both paths build the same request.
            this.InvokeAsync("GetGlbPartList", new object[] {
                        CompanyID,
                        glbPartNumList,
                        callContextIn}, this.GetGlbPartListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs as a plain object and converts it into the
        /// operation-specific args type, carrying over results, error, cancellation flag and user
        /// state.
        /// </summary>
        private void OnGetGlbPartListOperationCompleted(object arg) {
            // If nothing subscribes to the event, the response is dropped, and so is any error. A
            // caller using the async form must attach a handler before the call completes to see
            // either one.
            if ((this.GetGlbPartListCompleted != null)) {
                // The cast works because InvokeAsync passes InvokeCompletedEventArgs to the
                // callback. Its Results array uses the same slot layout as the blocking call: the
                // dataset at 0 and the call context at 1.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, so one handler attached to several proxies
                // can tell which one finished.
                this.GetGlbPartListCompleted(this, new GetGlbPartListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Adds paging. pageSize and absolutePage are sent to the server, and a boolean comes back
        /// in the response ahead of the call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartListDataSetType GetList(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // Both integers are boxed into the argument array. Their position here fixes their
            // element order in the request, so they must stay between whereClause and
            // callContextIn.
            object[] results = this.Invoke("GetList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // morePages is the first out parameter, so it sits at slot 1, and unboxing with (bool)
            // needs a boolean there. For example, results [list, true, ctx] set morePages to true
            // and callContextOut to ctx, and the method returns list.
            morePages = ((bool)(results[1]));
            // The call context moves to slot 2 because morePages takes slot 1. Adding another out
            // parameter before it would shift the context again.
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Same as the next overload, but with a null user state.
        /// </summary>
        public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetListAsync(CompanyID, whereClause, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// Uses its own callback field, so a completion of GetList raises only GetListCompleted and
        /// never the event of another operation.
        /// </summary>
        public void GetListAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListOperationCompleted == null)) {
                this.GetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListOperationCompleted);
            }
            // The argument order mirrors the blocking GetList, so the async path sends an
            // identical request.
            this.InvokeAsync("GetList", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The wrapped results keep the blocking layout: the list at 0, the paging flag at 1 and
        /// the context at 2.
        /// </summary>
        private void OnGetListOperationCompleted(object arg) {
            if ((this.GetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListCompleted(this, new GetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only the eleven inputs become request elements. The two out parameters are never sent;
        /// they are read back from the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetListByWarehouseBin", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartListDataSetType GetListByWarehouseBin(string CompanyID, string partWhereClause, string warehouseCode, string binType, string zoneID, string fromBinNum, string toBinNum, bool excludeNonNettable, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // The bin range travels as two separate strings, fromBinNum and toBinNum.
            // excludeNonNettable goes out as a literal boolean element. The order of these eleven
            // entries must match the method signature.
            object[] results = this.Invoke("GetListByWarehouseBin", new object[] {
                        CompanyID,
                        partWhereClause,
                        warehouseCode,
                        binType,
                        zoneID,
                        fromBinNum,
                        toBinNum,
                        excludeNonNettable,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // The result layout matches GetList (list, flag, context), however many inputs were
            // sent.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null user state to the full overload. All eleven inputs are passed through
        /// unchanged.
        /// </summary>
        public void GetListByWarehouseBinAsync(string CompanyID, string partWhereClause, string warehouseCode, string binType, string zoneID, string fromBinNum, string toBinNum, bool excludeNonNettable, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetListByWarehouseBinAsync(CompanyID, partWhereClause, warehouseCode, binType, zoneID, fromBinNum, toBinNum, excludeNonNettable, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// Creates the operation's callback only once, as the other async methods do.
        /// </summary>
        public void GetListByWarehouseBinAsync(string CompanyID, string partWhereClause, string warehouseCode, string binType, string zoneID, string fromBinNum, string toBinNum, bool excludeNonNettable, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListByWarehouseBinOperationCompleted == null)) {
                this.GetListByWarehouseBinOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListByWarehouseBinOperationCompleted);
            }
            // The argument array repeats the blocking call's order exactly. If only one of the two
            // paths were changed, they would send different requests.
            this.InvokeAsync("GetListByWarehouseBin", new object[] {
                        CompanyID,
                        partWhereClause,
                        warehouseCode,
                        binType,
                        zoneID,
                        fromBinNum,
                        toBinNum,
                        excludeNonNettable,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetListByWarehouseBinOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetListByWarehouseBinCompleted only if a handler is attached. Otherwise the
        /// results and any error are discarded.
        /// </summary>
        private void OnGetListByWarehouseBinOperationCompleted(object arg) {
            if ((this.GetListByWarehouseBinCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListByWarehouseBinCompleted(this, new GetListByWarehouseBinCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same signature and result layout as GetList; only the SOAPAction and operation
        /// name differ, so the server alone decides what filtering takes place.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetListFilterPlants", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartListDataSetType GetListFilterPlants(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // The name string chooses which server operation runs. Because this method and GetList
            // take the same parameters, using the other name would quietly call the other
            // operation with no error.
            object[] results = this.Invoke("GetListFilterPlants", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // The paging flag is at slot 1 and the context at slot 2, the same as in GetList.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetListFilterPlantsAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetListFilterPlantsAsync(CompanyID, whereClause, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// Lazily creates and reuses this operation's callback delegate.
        /// </summary>
        public void GetListFilterPlantsAsync(string CompanyID, string whereClause, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListFilterPlantsOperationCompleted == null)) {
                this.GetListFilterPlantsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListFilterPlantsOperationCompleted);
            }
            this.InvokeAsync("GetListFilterPlants", new object[] {
                        CompanyID,
                        whereClause,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetListFilterPlantsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the three-slot results into GetListFilterPlantsCompletedEventArgs for the
        /// subscribed handler.
        /// </summary>
        private void OnGetListFilterPlantsOperationCompleted(object arg) {
            if ((this.GetListFilterPlantsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListFilterPlantsCompleted(this, new GetListFilterPlantsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a list dataset as input instead of a where clause. The whole dataset object is
        /// serialized into the request body, and the server's reply comes back as a separate list
        /// dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetListFromSelectedKeys", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartListDataSetType GetListFromSelectedKeys(string CompanyID, PartListDataSetType ds, int pageSize, int absolutePage, CallContextDataSetType callContextIn, out bool morePages, out CallContextDataSetType callContextOut) {
            // The input dataset sits at position 1, after the company, mirroring the signature.
            // The paging integers follow it.
            object[] results = this.Invoke("GetListFromSelectedKeys", new object[] {
                        CompanyID,
                        ds,
                        pageSize,
                        absolutePage,
                        callContextIn});
            // Reads the paging flag and then the context, in the same slots GetList uses.
            morePages = ((bool)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((PartListDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetListFromSelectedKeysAsync(string CompanyID, PartListDataSetType ds, int pageSize, int absolutePage, CallContextDataSetType callContextIn) {
            this.GetListFromSelectedKeysAsync(CompanyID, ds, pageSize, absolutePage, callContextIn, null);
        }
        
        /// <summary>
        /// Creates the callback delegate on the first use and keeps it for later calls.
        /// </summary>
        public void GetListFromSelectedKeysAsync(string CompanyID, PartListDataSetType ds, int pageSize, int absolutePage, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetListFromSelectedKeysOperationCompleted == null)) {
                this.GetListFromSelectedKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListFromSelectedKeysOperationCompleted);
            }
            // Sends the dataset and paging values in the same order as the blocking call.
            this.InvokeAsync("GetListFromSelectedKeys", new object[] {
                        CompanyID,
                        ds,
                        pageSize,
                        absolutePage,
                        callContextIn}, this.GetListFromSelectedKeysOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion, with its error and cancellation flag, to
        /// GetListFromSelectedKeysCompleted.
        /// </summary>
        private void OnGetListFromSelectedKeysOperationCompleted(object arg) {
            if ((this.GetListFromSelectedKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListFromSelectedKeysCompleted(this, new GetListFromSelectedKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool and three out values besides the call context, giving the widest results
        /// array in this class: five slots.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetMfgPartFromRowID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetMfgPartFromRowID(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, out string opPartNum, out int opMfgNum, out string opMfgPartNum, out CallContextDataSetType callContextOut) {
            // Only the row type and row id are sent, along with the company and the context. The
            // part details come back as out values rather than as a dataset.
            object[] results = this.Invoke("GetMfgPartFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn});
            // Out values are read by position (1 opPartNum, 2 opMfgNum, 3 opMfgPartNum, 4
            // context), matching the declared out order. For example, [true, "P1", 3, "M-7", ctx]
            // returns true, with opMfgNum set to 3.
            opPartNum = ((string)(results[1]));
            // Unboxing with (int) needs an int in slot 2; a boxed value of any other numeric type
            // throws InvalidCastException.
            opMfgNum = ((int)(results[2]));
            opMfgPartNum = ((string)(results[3]));
            callContextOut = ((CallContextDataSetType)(results[4]));
            // The bool return value is read last in the code, but it sits at slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetMfgPartFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn) {
            this.GetMfgPartFromRowIDAsync(CompanyID, ipRowType, ipRowID, callContextIn, null);
        }
        
        /// <summary>
        /// Like the other operations, it builds the callback delegate once and stores it in its own
        /// field.
        /// </summary>
        public void GetMfgPartFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetMfgPartFromRowIDOperationCompleted == null)) {
                this.GetMfgPartFromRowIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMfgPartFromRowIDOperationCompleted);
            }
            this.InvokeAsync("GetMfgPartFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn}, this.GetMfgPartFromRowIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// The wrapped results array has five slots, in the same order as the blocking call.
        /// </summary>
        private void OnGetMfgPartFromRowIDOperationCompleted(object arg) {
            if ((this.GetMfgPartFromRowIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMfgPartFromRowIDCompleted(this, new GetMfgPartFromRowIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends relatedToFile and six key strings. This method only passes them through in the
        /// order key1 to key6; their meaning is defined by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewEntityGLC", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewEntityGLC(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string key3, string key4, string key5, string key6, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The ten inputs are placed in signature order, with the dataset second and the
            // context last. Moving a key changes which request element carries it.
            object[] results = this.Invoke("GetNewEntityGLC", new object[] {
                        CompanyID,
                        ds,
                        relatedToFile,
                        key1,
                        key2,
                        key3,
                        key4,
                        key5,
                        key6,
                        callContextIn});
            // Only the context comes back as an out value, so it is at slot 1, after the returned
            // dataset.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload. All six keys are forwarded unchanged.
        /// </summary>
        public void GetNewEntityGLCAsync(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string key3, string key4, string key5, string key6, CallContextDataSetType callContextIn) {
            this.GetNewEntityGLCAsync(CompanyID, ds, relatedToFile, key1, key2, key3, key4, key5, key6, callContextIn, null);
        }
        
        /// <summary>
        /// Creates and caches this operation's completion callback on first use.
        /// </summary>
        public void GetNewEntityGLCAsync(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string key3, string key4, string key5, string key6, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewEntityGLCOperationCompleted == null)) {
                this.GetNewEntityGLCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewEntityGLCOperationCompleted);
            }
            this.InvokeAsync("GetNewEntityGLC", new object[] {
                        CompanyID,
                        ds,
                        relatedToFile,
                        key1,
                        key2,
                        key3,
                        key4,
                        key5,
                        key6,
                        callContextIn}, this.GetNewEntityGLCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewEntityGLCCompleted with the two-slot results, if a handler is attached.
        /// </summary>
        private void OnGetNewEntityGLCOperationCompleted(object arg) {
            if ((this.GetNewEntityGLCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewEntityGLCCompleted(this, new GetNewEntityGLCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the dataset and gets back a dataset of the same type. The returned object is a
        /// newly deserialized instance, not the one passed in, so callers must use the return value
        /// to see what the server changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPart(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The dataset goes in position 1, between the company and the context.
            object[] results = this.Invoke("GetNewPart", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The context is at slot 1 and the dataset at slot 0, the same layout as the other
            // dataset-returning operations.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.GetNewPartAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Reuses a single callback delegate for every GetNewPart async call.
        /// </summary>
        public void GetNewPartAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartOperationCompleted == null)) {
                this.GetNewPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartOperationCompleted);
            }
            this.InvokeAsync("GetNewPart", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.GetNewPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion on to GetNewPartCompleted, keeping the user state so that
        /// overlapping calls can be matched.
        /// </summary>
        private void OnGetNewPartOperationCompleted(object arg) {
            if ((this.GetNewPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartCompleted(this, new GetNewPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a part number with the dataset and returns the dataset the server sends back, as a
        /// new object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartAttch", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartAttch(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // partNum is third, after the dataset, matching the signature order.
            object[] results = this.Invoke("GetNewPartAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartAttchAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartAttchAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Lazily creates the callback for this operation.
        /// </summary>
        public void GetNewPartAttchAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartAttchOperationCompleted == null)) {
                this.GetNewPartAttchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartAttchOperationCompleted);
            }
            this.InvokeAsync("GetNewPartAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartAttchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartAttchCompleted only if a handler is attached; otherwise the result is
        /// discarded.
        /// </summary>
        private void OnGetNewPartAttchOperationCompleted(object arg) {
            if ((this.GetNewPartAttchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartAttchCompleted(this, new GetNewPartAttchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// changeDate is nullable and marked IsNullable=true, so a null is sent as an element with
        /// xsi:nil set rather than being left out of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartAudit", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartAudit(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> changeDate, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends six inputs plus the context. The nullable date is boxed as-is, so a null entry
            // in the array stands for no date.
            object[] results = this.Invoke("GetNewPartAudit", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        changeDate,
                        callContextIn});
            // Only the context comes back as an out value, at slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// The async form takes the same nullable date, but without the serialization attribute;
        /// the attribute on the blocking method is what shapes the request.
        /// </summary>
        public void GetNewPartAuditAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, System.Nullable<System.DateTime> changeDate, CallContextDataSetType callContextIn) {
            this.GetNewPartAuditAsync(CompanyID, ds, partNum, revisionNum, altMethod, changeDate, callContextIn, null);
        }
        
        /// <summary>
        /// Creates the callback delegate once and reuses it after that.
        /// </summary>
        public void GetNewPartAuditAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, System.Nullable<System.DateTime> changeDate, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartAuditOperationCompleted == null)) {
                this.GetNewPartAuditOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartAuditOperationCompleted);
            }
            // Sends the arguments in the blocking method's order, so the date ends up in the same
            // element.
            this.InvokeAsync("GetNewPartAudit", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        changeDate,
                        callContextIn}, this.GetNewPartAuditOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion for GetNewPartAuditCompleted, with the error and cancellation flag
        /// carried over.
        /// </summary>
        private void OnGetNewPartAuditOperationCompleted(object arg) {
            if ((this.GetNewPartAuditCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartAuditCompleted(this, new GetNewPartAuditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the part, plant and warehouse code with the dataset, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartBinInfo", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartBinInfo(string CompanyID, PartDataSetType ds, string partNum, string plant, string warehouseCode, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The order of partNum, plant and warehouseCode here decides which request element
            // each one fills. Swapping two of them would still compile but send different data.
            object[] results = this.Invoke("GetNewPartBinInfo", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        plant,
                        warehouseCode,
                        callContextIn});
            // The dataset is returned at slot 0 and the context at slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartBinInfoAsync(string CompanyID, PartDataSetType ds, string partNum, string plant, string warehouseCode, CallContextDataSetType callContextIn) {
            this.GetNewPartBinInfoAsync(CompanyID, ds, partNum, plant, warehouseCode, callContextIn, null);
        }
        
        /// <summary>
        /// Lazily creates this operation's callback delegate.
        /// </summary>
        public void GetNewPartBinInfoAsync(string CompanyID, PartDataSetType ds, string partNum, string plant, string warehouseCode, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartBinInfoOperationCompleted == null)) {
                this.GetNewPartBinInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartBinInfoOperationCompleted);
            }
            // Repeats the blocking argument order.
            this.InvokeAsync("GetNewPartBinInfo", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        plant,
                        warehouseCode,
                        callContextIn}, this.GetNewPartBinInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartBinInfoCompleted with the two-slot results, if a handler is attached.
        /// </summary>
        private void OnGetNewPartBinInfoOperationCompleted(object arg) {
            if ((this.GetNewPartBinInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartBinInfoCompleted(this, new GetNewPartBinInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Has the same inputs as GetNewPartAttch (company, dataset, part number, context); only
        /// the operation name differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartCOO", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartCOO(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The name string picks the server operation. Because the signature matches other
            // methods, a wrong name would still run, but it would call the wrong operation.
            object[] results = this.Invoke("GetNewPartCOO", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // The context comes back at slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartCOOAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartCOOAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Creates the callback once and stores it in a field used only by this operation.
        /// </summary>
        public void GetNewPartCOOAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartCOOOperationCompleted == null)) {
                this.GetNewPartCOOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartCOOOperationCompleted);
            }
            // Same argument order as the blocking GetNewPartCOO.
            this.InvokeAsync("GetNewPartCOO", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartCOOOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion to GetNewPartCOOCompleted, if a handler is attached.
        /// </summary>
        private void OnGetNewPartCOOOperationCompleted(object arg) {
            if ((this.GetNewPartCOOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartCOOCompleted(this, new GetNewPartCOOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a part number, revision and alternate method string with the dataset, and returns
        /// the updated dataset as a new object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartCOPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartCOPart(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The three strings follow the dataset in signature order.
            object[] results = this.Invoke("GetNewPartCOPart", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn});
            // The context is at slot 1 and the dataset at slot 0.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartCOPartAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn) {
            this.GetNewPartCOPartAsync(CompanyID, ds, partNum, revisionNum, altMethod, callContextIn, null);
        }
        
        /// <summary>
        /// Lazily builds the callback for this operation.
        /// </summary>
        public void GetNewPartCOPartAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartCOPartOperationCompleted == null)) {
                this.GetNewPartCOPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartCOPartOperationCompleted);
            }
            // Sends the same ordered arguments as the blocking call.
            this.InvokeAsync("GetNewPartCOPart", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn}, this.GetNewPartCOPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartCOPartCompleted only when a handler is attached.
        /// </summary>
        private void OnGetNewPartCOPartOperationCompleted(object arg) {
            if ((this.GetNewPartCOPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartCOPartCompleted(this, new GetNewPartCOPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same parameters as GetNewPartAttch and GetNewPartCOO; the operation name alone
        /// decides what the server does.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartDim", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartDim(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Invokes the GetNewPartDim operation with the dataset and part number.
            object[] results = this.Invoke("GetNewPartDim", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // Reads the context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartDimAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartDimAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Creates the callback delegate on the first call and reuses it afterwards.
        /// </summary>
        public void GetNewPartDimAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetNewPartDimOperationCompleted == null)) {
                this.GetNewPartDimOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartDimOperationCompleted);
            }
            // Repeats the blocking argument order.
            this.InvokeAsync("GetNewPartDim", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartDimOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completion to GetNewPartDimCompleted, along with the caller's user state.
        /// </summary>
        private void OnGetNewPartDimOperationCompleted(object arg) {
            if ((this.GetNewPartDimCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartDimCompleted(this, new GetNewPartDimCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a part number with the dataset and returns the dataset from the response, not the
        /// instance passed in.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartLangDesc", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartLangDesc(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The company, dataset, part number and context are sent in signature order.
            object[] results = this.Invoke("GetNewPartLangDesc", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // The context out value is at slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void GetNewPartLangDescAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartLangDescAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Follows the same async pattern as the other operations: the callback is set up once and
        /// the request goes out without blocking.
        /// </summary>
        public void GetNewPartLangDescAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            // Binds the callback to OnGetNewPartLangDescOperationCompleted, which is then posted
            // when the request finishes.
            if ((this.GetNewPartLangDescOperationCompleted == null)) {
                this.GetNewPartLangDescOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartLangDescOperationCompleted);
            }
            // The argument order matches the blocking GetNewPartLangDesc, so both forms send the
            // same request.
            this.InvokeAsync("GetNewPartLangDesc", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartLangDescOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
