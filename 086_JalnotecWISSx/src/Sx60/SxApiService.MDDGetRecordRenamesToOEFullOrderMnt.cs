/*
 * Proxy methods that call a remote SOAP web service over HTTP. Each one sends a connect string, a
 * user code and a typed request object, and gets back a typed response. Each operation with
 * Begin/End and Async members offers three forms: a blocking call through Invoke, a Begin/End pair
 * over BeginInvoke and EndInvoke, and an event-based pair of Async overloads. The Async path
 * caches one SendOrPostCallback per operation, on first use, and hands it to InvokeAsync. The
 * matching On...OperationCompleted method then raises that operation's Completed event with a
 * typed args object. Every path depends on the operation name string matching the method that
 * carries the SOAP attribute, and on the fixed three-argument order.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        private void OnMDDGetRecordDeletionsOperationCompleted(object arg) {
            // Runs when an asynchronous deletions call finishes. The Completed event is raised
            // only if a handler is attached; otherwise the result and any Error are dropped
            // without notice.
            if ((this.MDDGetRecordDeletionsCompleted != null)) {
                // InvokeAsync hands its callback an InvokeCompletedEventArgs typed as object, so
                // this cast matches what the base class supplies.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results, Error, Cancelled and UserState unchanged into the
                // operation-specific args. This proxy is the sender, so one handler can serve
                // several proxy instances.
                this.MDDGetRecordDeletionsCompleted(this, new MDDGetRecordDeletionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDGetRecordRenames", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetRecordRenamesResponse MDDGetRecordRenames(string connectString, string userCode, MDDGetRecordRenamesRequest requestObject) {
            // Invoke looks up the SOAP metadata by this name, so the string must stay identical to
            // the name of the method carrying the SoapDocumentMethod attribute. The array order
            // connectString, userCode, requestObject must follow the parameter order, because
            // values map to message parts by position. The call blocks until the reply arrives,
            // and a SOAP fault or transport failure surfaces as an exception here.
            object[] results = this.Invoke("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // These operations declare no out or ref parameters, so a reply deserializes to a
            // one-element array {response}. Index 0 yields that typed response, and a value of
            // another type would make the cast throw InvalidCastException.
            return ((MDDGetRecordRenamesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDGetRecordRenames(string connectString, string userCode, MDDGetRecordRenamesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Returns a handle at once. The response can be obtained only by passing that handle
            // to EndMDDGetRecordRenames. The callback fires when the reply is in, and asyncState
            // travels along as the handle's AsyncState.
            return this.BeginInvoke("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDGetRecordRenamesResponse EndMDDGetRecordRenames(System.IAsyncResult asyncResult) {
            // Waits if the call started by BeginMDDGetRecordRenames is still running. Any failure
            // that call hit is rethrown here, so errors show up at End rather than at Begin.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 holds the return value, as in the blocking form.
            return ((MDDGetRecordRenamesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDGetRecordRenamesAsync(string connectString, string userCode, MDDGetRecordRenamesRequest requestObject) {
            // Delegates with a null user state, so handlers receive UserState null and cannot tell
            // apart overlapping renames calls started this way.
            this.MDDGetRecordRenamesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDGetRecordRenamesAsync(string connectString, string userCode, MDDGetRecordRenamesRequest requestObject, object userState) {
            // The callback delegate is created on the first async call and kept in the field, so
            // later calls on this instance reuse that one delegate.
            if ((this.MDDGetRecordRenamesOperationCompleted == null)) {
                // Binds to OnMDDGetRecordRenamesOperationCompleted, which is where the raw
                // completion becomes the typed Completed event.
                this.MDDGetRecordRenamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetRecordRenamesOperationCompleted);
            }
            // InvokeAsync records the caller's synchronization context and posts the completion
            // back to it, for example the UI thread in a Windows Forms app. userState comes back
            // unchanged as UserState in the event args.
            this.InvokeAsync("MDDGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDGetRecordRenamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Target of the cached renames callback. A failed call is reported through the Error
        /// property of the args, not as an exception thrown from this method.
        /// </summary>
        private void OnMDDGetRecordRenamesOperationCompleted(object arg) {
            // With no subscriber nothing is raised and the outcome is lost, so attach the handler
            // before calling MDDGetRecordRenamesAsync.
            if ((this.MDDGetRecordRenamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same four values the base class collected for this
                // call, with this proxy as sender.
                this.MDDGetRecordRenamesCompleted(this, new MDDGetRecordRenamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDGetSyncFlags", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetSyncFlagsResponse MDDGetSyncFlags(string connectString, string userCode, MDDGetSyncFlagsRequest requestObject) {
            // The operation string is also the name the base class uses to find the attribute
            // above, so the method and the string must be renamed together.
            object[] results = this.Invoke("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The declared return type drives deserialization, so element 0 is expected to be an
            // MDDGetSyncFlagsResponse.
            return ((MDDGetSyncFlagsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDGetSyncFlags(string connectString, string userCode, MDDGetSyncFlagsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Pass the returned IAsyncResult to EndMDDGetSyncFlags and not to another operation's
            // End method. Each End casts element 0 to its own response type, and a mismatch would
            // throw.
            return this.BeginInvoke("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDGetSyncFlagsResponse EndMDDGetSyncFlags(System.IAsyncResult asyncResult) {
            // Blocks the calling thread until the request finishes, unless it already has. Calling
            // End from inside the callback therefore collects the result without waiting.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetSyncFlagsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDGetSyncFlagsAsync(string connectString, string userCode, MDDGetSyncFlagsRequest requestObject) {
            // Shorthand overload that supplies a null user state.
            this.MDDGetSyncFlagsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDGetSyncFlagsAsync(string connectString, string userCode, MDDGetSyncFlagsRequest requestObject, object userState) {
            // The field stays null until the first async sync-flags call on this proxy instance.
            if ((this.MDDGetSyncFlagsOperationCompleted == null)) {
                this.MDDGetSyncFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetSyncFlagsOperationCompleted);
            }
            // Starts the request and returns immediately. The result is delivered only through
            // MDDGetSyncFlagsCompleted, so nothing here can be inspected for success.
            this.InvokeAsync("MDDGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDGetSyncFlagsOperationCompleted, userState);
        }
        
        private void OnMDDGetSyncFlagsOperationCompleted(object arg) {
            // The check runs when the reply arrives, not when the call starts, so a handler
            // attached before completion still receives it.
            if ((this.MDDGetSyncFlagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base values in MDDGetSyncFlagsCompletedEventArgs so handlers get a
                // typed result.
                this.MDDGetSyncFlagsCompleted(this, new MDDGetSyncFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDUpdateAttributesFromMdd", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDUpdateAttributesFromMddResponse MDDUpdateAttributesFromMdd(string connectString, string userCode, MDDUpdateAttributesFromMddRequest requestObject) {
            // With wrapped parameter style, connectString and userCode travel as ordinary child
            // elements of the request wrapper, next to requestObject. They are not sent as SOAP
            // headers.
            object[] results = this.Invoke("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((MDDUpdateAttributesFromMddResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDUpdateAttributesFromMdd(string connectString, string userCode, MDDUpdateAttributesFromMddRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is never sent to the service; it only rides on the IAsyncResult for the
            // caller's own use in the callback.
            return this.BeginInvoke("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDUpdateAttributesFromMddResponse EndMDDUpdateAttributesFromMdd(System.IAsyncResult asyncResult) {
            // Completes the matching Begin call. Exceptions from the request are thrown from this
            // line, not from BeginMDDUpdateAttributesFromMdd.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDUpdateAttributesFromMddResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDUpdateAttributesFromMddAsync(string connectString, string userCode, MDDUpdateAttributesFromMddRequest requestObject) {
            this.MDDUpdateAttributesFromMddAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDUpdateAttributesFromMddAsync(string connectString, string userCode, MDDUpdateAttributesFromMddRequest requestObject, object userState) {
            // The null check guards a one-time delegate creation per instance.
            if ((this.MDDUpdateAttributesFromMddOperationCompleted == null)) {
                this.MDDUpdateAttributesFromMddOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDUpdateAttributesFromMddOperationCompleted);
            }
            // A fresh argument array is built for each call, so concurrent calls do not share
            // parameter storage.
            this.InvokeAsync("MDDUpdateAttributesFromMdd", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDUpdateAttributesFromMddOperationCompleted, userState);
        }
        
        private void OnMDDUpdateAttributesFromMddOperationCompleted(object arg) {
            // Skips raising when no handler is attached, discarding the result and any error.
            if ((this.MDDUpdateAttributesFromMddCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must inspect Error and Cancelled on the args before relying on the
                // result.
                this.MDDUpdateAttributesFromMddCompleted(this, new MDDUpdateAttributesFromMddCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDUpdateRecordSyncStatus", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDUpdateRecordSyncStatusResponse MDDUpdateRecordSyncStatus(string connectString, string userCode, MDDUpdateRecordSyncStatusRequest requestObject) {
            // Blocking send of the record sync-status request. It uses the same three-part
            // argument order as the other operations.
            object[] results = this.Invoke("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is the only entry, since the operation has no out or ref parameters.
            return ((MDDUpdateRecordSyncStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDUpdateRecordSyncStatus(string connectString, string userCode, MDDUpdateRecordSyncStatusRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The Begin half of the sync-status pair. The response is reachable only through
            // EndMDDUpdateRecordSyncStatus with the returned handle.
            return this.BeginInvoke("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDUpdateRecordSyncStatusResponse EndMDDUpdateRecordSyncStatus(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the started call, and waits if it is still in flight.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDUpdateRecordSyncStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDUpdateRecordSyncStatusAsync(string connectString, string userCode, MDDUpdateRecordSyncStatusRequest requestObject) {
            this.MDDUpdateRecordSyncStatusAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDUpdateRecordSyncStatusAsync(string connectString, string userCode, MDDUpdateRecordSyncStatusRequest requestObject, object userState) {
            // Lazily creates the cached completion delegate for sync-status calls.
            if ((this.MDDUpdateRecordSyncStatusOperationCompleted == null)) {
                this.MDDUpdateRecordSyncStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDUpdateRecordSyncStatusOperationCompleted);
            }
            // Returns immediately. The completion is posted to the synchronization context
            // captured here, and userState is echoed back in the event args.
            this.InvokeAsync("MDDUpdateRecordSyncStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDUpdateRecordSyncStatusOperationCompleted, userState);
        }
        
        private void OnMDDUpdateRecordSyncStatusOperationCompleted(object arg) {
            // Without a subscriber to MDDUpdateRecordSyncStatusCompleted, the completion is
            // dropped.
            if ((this.MDDUpdateRecordSyncStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDUpdateRecordSyncStatusCompleted(this, new MDDUpdateRecordSyncStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEBatchHeaderCreate", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchHeaderCreateResponse OEBatchHeaderCreate(string connectString, string userCode, OEBatchHeaderCreateRequest requestObject) {
            // Blocking call for the batch header create operation. The literal, document-style
            // attribute means requestObject is serialized as-is under the wrapper element.
            object[] results = this.Invoke("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Unwraps the single return value into OEBatchHeaderCreateResponse.
            return ((OEBatchHeaderCreateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEBatchHeaderCreate(string connectString, string userCode, OEBatchHeaderCreateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the create without blocking. Pair it with EndOEBatchHeaderCreate to get the
            // response.
            return this.BeginInvoke("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEBatchHeaderCreateResponse EndOEBatchHeaderCreate(System.IAsyncResult asyncResult) {
            // Waits for, and rethrows failures from, the call begun by BeginOEBatchHeaderCreate.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchHeaderCreateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEBatchHeaderCreateAsync(string connectString, string userCode, OEBatchHeaderCreateRequest requestObject) {
            this.OEBatchHeaderCreateAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEBatchHeaderCreateAsync(string connectString, string userCode, OEBatchHeaderCreateRequest requestObject, object userState) {
            // The first async create builds the callback delegate; later ones reuse it.
            if ((this.OEBatchHeaderCreateOperationCompleted == null)) {
                this.OEBatchHeaderCreateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchHeaderCreateOperationCompleted);
            }
            // Fire-and-notify. The response reaches the caller only via
            // OEBatchHeaderCreateCompleted.
            this.InvokeAsync("OEBatchHeaderCreate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEBatchHeaderCreateOperationCompleted, userState);
        }
        
        private void OnOEBatchHeaderCreateOperationCompleted(object arg) {
            // Raises only if someone is listening; otherwise the created result is lost to the
            // caller.
            if ((this.OEBatchHeaderCreateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchHeaderCreateCompleted(this, new OEBatchHeaderCreateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEBatchHeaderUpdate", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchHeaderUpdateResponse OEBatchHeaderUpdate(string connectString, string userCode, OEBatchHeaderUpdateRequest requestObject) {
            // Blocking call for the batch header update operation. The string must keep matching
            // the method name for the attribute lookup to succeed.
            object[] results = this.Invoke("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the update response.
            return ((OEBatchHeaderUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEBatchHeaderUpdate(string connectString, string userCode, OEBatchHeaderUpdateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start; asyncState is available in the callback as the handle's
            // AsyncState.
            return this.BeginInvoke("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEBatchHeaderUpdateResponse EndOEBatchHeaderUpdate(System.IAsyncResult asyncResult) {
            // Rethrows failures from the update call begun earlier, and blocks if it has not
            // finished.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchHeaderUpdateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEBatchHeaderUpdateAsync(string connectString, string userCode, OEBatchHeaderUpdateRequest requestObject) {
            // Null-state overload of the update async call.
            this.OEBatchHeaderUpdateAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEBatchHeaderUpdateAsync(string connectString, string userCode, OEBatchHeaderUpdateRequest requestObject, object userState) {
            // The field is shared by every async update call on this proxy instance.
            if ((this.OEBatchHeaderUpdateOperationCompleted == null)) {
                this.OEBatchHeaderUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchHeaderUpdateOperationCompleted);
            }
            // Queues the update and returns at once; userState comes back in
            // OEBatchHeaderUpdateCompleted.
            this.InvokeAsync("OEBatchHeaderUpdate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEBatchHeaderUpdateOperationCompleted, userState);
        }
        
        private void OnOEBatchHeaderUpdateOperationCompleted(object arg) {
            // Completion for the update path, silent when no handler is attached.
            if ((this.OEBatchHeaderUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchHeaderUpdateCompleted(this, new OEBatchHeaderUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEBatchLineProcess", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBatchLineProcessResponse OEBatchLineProcess(string connectString, string userCode, OEBatchLineProcessRequest requestObject) {
            // Blocking call for the batch line process operation. The request and response types
            // are specific to this operation, so they cannot be swapped with other batch calls.
            object[] results = this.Invoke("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns element 0 typed as OEBatchLineProcessResponse.
            return ((OEBatchLineProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEBatchLineProcess(string connectString, string userCode, OEBatchLineProcessRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the line process pair.
            return this.BeginInvoke("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEBatchLineProcessResponse EndOEBatchLineProcess(System.IAsyncResult asyncResult) {
            // Collects the line process result and surfaces any error raised while the call ran.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBatchLineProcessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEBatchLineProcessAsync(string connectString, string userCode, OEBatchLineProcessRequest requestObject) {
            this.OEBatchLineProcessAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEBatchLineProcessAsync(string connectString, string userCode, OEBatchLineProcessRequest requestObject, object userState) {
            // Creates the line process completion delegate once per instance.
            if ((this.OEBatchLineProcessOperationCompleted == null)) {
                this.OEBatchLineProcessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBatchLineProcessOperationCompleted);
            }
            // Returns immediately; the outcome arrives through OEBatchLineProcessCompleted.
            this.InvokeAsync("OEBatchLineProcess", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEBatchLineProcessOperationCompleted, userState);
        }
        
        private void OnOEBatchLineProcessOperationCompleted(object arg) {
            // The event is raised only when a handler is attached.
            if ((this.OEBatchLineProcessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBatchLineProcessCompleted(this, new OEBatchLineProcessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEBillWTOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEBillWTOrderResponse OEBillWTOrder(string connectString, string userCode, OEBillWTOrderRequest requestObject) {
            // Blocking call for the OEBillWTOrder operation, sending the same connect string and
            // user code parts as the other operations.
            object[] results = this.Invoke("OEBillWTOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 cast to the billing response type.
            return ((OEBillWTOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEBillWTOrder(string connectString, string userCode, OEBillWTOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the billing call without blocking; finish it with EndOEBillWTOrder.
            return this.BeginInvoke("OEBillWTOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEBillWTOrderResponse EndOEBillWTOrder(System.IAsyncResult asyncResult) {
            // Waits for the billing call and rethrows its failure if it had one.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEBillWTOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEBillWTOrderAsync(string connectString, string userCode, OEBillWTOrderRequest requestObject) {
            this.OEBillWTOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEBillWTOrderAsync(string connectString, string userCode, OEBillWTOrderRequest requestObject, object userState) {
            // One cached delegate per proxy instance for billing completions.
            if ((this.OEBillWTOrderOperationCompleted == null)) {
                this.OEBillWTOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEBillWTOrderOperationCompleted);
            }
            // userState lets a handler match each OEBillWTOrderCompleted event to the call that
            // caused it.
            this.InvokeAsync("OEBillWTOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEBillWTOrderOperationCompleted, userState);
        }
        
        private void OnOEBillWTOrderOperationCompleted(object arg) {
            // No handler means the billing result, including any error, is dropped.
            if ((this.OEBillWTOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEBillWTOrderCompleted(this, new OEBillWTOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OECalcFreightRate", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECalcFreightRateResponse OECalcFreightRate(string connectString, string userCode, OECalcFreightRateRequest requestObject) {
            // Blocking freight rate calculation call.
            object[] results = this.Invoke("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is the freight rate response.
            return ((OECalcFreightRateResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOECalcFreightRate(string connectString, string userCode, OECalcFreightRateRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the freight rate pair.
            return this.BeginInvoke("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OECalcFreightRateResponse EndOECalcFreightRate(System.IAsyncResult asyncResult) {
            // Waits if needed and rethrows any error from the freight rate call.
            object[] results = this.EndInvoke(asyncResult);
            return ((OECalcFreightRateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OECalcFreightRateAsync(string connectString, string userCode, OECalcFreightRateRequest requestObject) {
            this.OECalcFreightRateAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OECalcFreightRateAsync(string connectString, string userCode, OECalcFreightRateRequest requestObject, object userState) {
            // Lazily creates the freight rate completion delegate.
            if ((this.OECalcFreightRateOperationCompleted == null)) {
                this.OECalcFreightRateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECalcFreightRateOperationCompleted);
            }
            // The result is delivered later through OECalcFreightRateCompleted on the captured
            // context.
            this.InvokeAsync("OECalcFreightRate", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OECalcFreightRateOperationCompleted, userState);
        }
        
        private void OnOECalcFreightRateOperationCompleted(object arg) {
            // Raises the freight rate event only when subscribed.
            if ((this.OECalcFreightRateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECalcFreightRateCompleted(this, new OECalcFreightRateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OECalcFreightWeight", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECalcFreightWeightResponse OECalcFreightWeight(string connectString, string userCode, OECalcFreightWeightRequest requestObject) {
            // Blocking freight weight calculation call. It is a distinct operation from the rate
            // call, with its own request and response types.
            object[] results = this.Invoke("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Unwraps the freight weight response from element 0.
            return ((OECalcFreightWeightResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOECalcFreightWeight(string connectString, string userCode, OECalcFreightWeightRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the freight weight pair.
            return this.BeginInvoke("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OECalcFreightWeightResponse EndOECalcFreightWeight(System.IAsyncResult asyncResult) {
            // Rethrows errors from the freight weight call begun earlier.
            object[] results = this.EndInvoke(asyncResult);
            return ((OECalcFreightWeightResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OECalcFreightWeightAsync(string connectString, string userCode, OECalcFreightWeightRequest requestObject) {
            this.OECalcFreightWeightAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OECalcFreightWeightAsync(string connectString, string userCode, OECalcFreightWeightRequest requestObject, object userState) {
            // The freight weight delegate is built once and then reused.
            if ((this.OECalcFreightWeightOperationCompleted == null)) {
                this.OECalcFreightWeightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECalcFreightWeightOperationCompleted);
            }
            // Returns immediately; the completion is posted back to the caller's context.
            this.InvokeAsync("OECalcFreightWeight", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OECalcFreightWeightOperationCompleted, userState);
        }
        
        private void OnOECalcFreightWeightOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.OECalcFreightWeightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECalcFreightWeightCompleted(this, new OECalcFreightWeightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEConvertBatchOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEConvertBatchOrderResponse OEConvertBatchOrder(string connectString, string userCode, OEConvertBatchOrderRequest requestObject) {
            // Blocking call for the convert batch order operation.
            object[] results = this.Invoke("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 typed as OEConvertBatchOrderResponse.
            return ((OEConvertBatchOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEConvertBatchOrder(string connectString, string userCode, OEConvertBatchOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the conversion asynchronously; the response is available only via
            // EndOEConvertBatchOrder.
            return this.BeginInvoke("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEConvertBatchOrderResponse EndOEConvertBatchOrder(System.IAsyncResult asyncResult) {
            // Surfaces any failure of the conversion at End rather than at Begin.
            object[] results = this.EndInvoke(asyncResult);
            return ((OEConvertBatchOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEConvertBatchOrderAsync(string connectString, string userCode, OEConvertBatchOrderRequest requestObject) {
            this.OEConvertBatchOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEConvertBatchOrderAsync(string connectString, string userCode, OEConvertBatchOrderRequest requestObject, object userState) {
            // Lazily creates the conversion completion delegate.
            if ((this.OEConvertBatchOrderOperationCompleted == null)) {
                this.OEConvertBatchOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEConvertBatchOrderOperationCompleted);
            }
            // The outcome arrives through OEConvertBatchOrderCompleted, with userState echoed
            // back.
            this.InvokeAsync("OEConvertBatchOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEConvertBatchOrderOperationCompleted, userState);
        }
        
        private void OnOEConvertBatchOrderOperationCompleted(object arg) {
            // The event is raised only when a handler is present.
            if ((this.OEConvertBatchOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEConvertBatchOrderCompleted(this, new OEConvertBatchOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OECreateBatchName", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECreateBatchNameResponse OECreateBatchName(string connectString, string userCode, OECreateBatchNameRequest requestObject) {
            // Blocking call for the create batch name operation.
            object[] results = this.Invoke("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the batch name response.
            return ((OECreateBatchNameResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOECreateBatchName(string connectString, string userCode, OECreateBatchNameRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the batch name pair.
            return this.BeginInvoke("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OECreateBatchNameResponse EndOECreateBatchName(System.IAsyncResult asyncResult) {
            // Waits for the batch name call and rethrows its error, if any.
            object[] results = this.EndInvoke(asyncResult);
            return ((OECreateBatchNameResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OECreateBatchNameAsync(string connectString, string userCode, OECreateBatchNameRequest requestObject) {
            this.OECreateBatchNameAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OECreateBatchNameAsync(string connectString, string userCode, OECreateBatchNameRequest requestObject, object userState) {
            // Creates the batch name completion delegate on first use.
            if ((this.OECreateBatchNameOperationCompleted == null)) {
                this.OECreateBatchNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECreateBatchNameOperationCompleted);
            }
            // Returns at once; the result is delivered through OECreateBatchNameCompleted.
            this.InvokeAsync("OECreateBatchName", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OECreateBatchNameOperationCompleted, userState);
        }
        
        private void OnOECreateBatchNameOperationCompleted(object arg) {
            // Silent when no handler is attached.
            if ((this.OECreateBatchNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECreateBatchNameCompleted(this, new OECreateBatchNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OECreditApproval", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OECreditApprovalResponse OECreditApproval(string connectString, string userCode, OECreditApprovalRequest requestObject) {
            // Blocking call for the credit approval operation.
            object[] results = this.Invoke("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 typed as OECreditApprovalResponse.
            return ((OECreditApprovalResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOECreditApproval(string connectString, string userCode, OECreditApprovalRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts the credit approval without blocking.
            return this.BeginInvoke("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OECreditApprovalResponse EndOECreditApproval(System.IAsyncResult asyncResult) {
            // Collects the credit approval result, rethrowing any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((OECreditApprovalResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OECreditApprovalAsync(string connectString, string userCode, OECreditApprovalRequest requestObject) {
            this.OECreditApprovalAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OECreditApprovalAsync(string connectString, string userCode, OECreditApprovalRequest requestObject, object userState) {
            // Creates the credit approval completion delegate once per instance.
            if ((this.OECreditApprovalOperationCompleted == null)) {
                this.OECreditApprovalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOECreditApprovalOperationCompleted);
            }
            // The outcome arrives only through OECreditApprovalCompleted.
            this.InvokeAsync("OECreditApproval", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OECreditApprovalOperationCompleted, userState);
        }
        
        private void OnOECreditApprovalOperationCompleted(object arg) {
            // Raises the credit approval event only if subscribed.
            if ((this.OECreditApprovalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OECreditApprovalCompleted(this, new OECreditApprovalCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntResponse OEFullOrderMnt(string connectString, string userCode, OEFullOrderMntRequest requestObject) {
            // Blocking call for the OEFullOrderMnt operation. The string must match this method's
            // name so the base class finds its SOAP attribute, and the argument order must follow
            // the parameters.
            object[] results = this.Invoke("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The single returned element is cast to OEFullOrderMntResponse, and a SOAP fault
            // would already have thrown inside Invoke before this line.
            return ((OEFullOrderMntResponse)(results[0]));
        }
    }
}
