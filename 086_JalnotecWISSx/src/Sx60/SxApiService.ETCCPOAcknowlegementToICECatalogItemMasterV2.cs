/*
 * Client-side SOAP proxy methods that send named remote operations to a web service over HTTP and
 * turn the replies into typed response objects. Every operation follows one pattern: a blocking
 * method calls the inherited Invoke, a Begin/End pair wraps BeginInvoke and EndInvoke, and an
 * Async method calls InvokeAsync, with a private handler that later raises a Completed event. Each
 * call packs a connection string, a user code and a request object into an object array in
 * parameter order, and takes element zero of the returned array as the response. The event-based
 * path uses one callback field per operation on the instance, created on first use. On the
 * Begin/End path, each End call must receive the IAsyncResult from its own Begin call.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginESBDeleteSingle(string connectString, string userCode, ESBDeleteSingleRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The string names the operation for the base class, which looks up that method's SOAP
            // metadata by name. It must therefore match, letter for letter, a method of this class
            // that carries the SOAP method attribute. BeginInvoke returns at once, callback runs
            // when the reply arrives, and asyncState comes back as the AsyncState of the returned
            // IAsyncResult.
            return this.BeginInvoke("ESBDeleteSingle", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ESBDeleteSingleResponse EndESBDeleteSingle(System.IAsyncResult asyncResult) {
            // EndInvoke waits until the call started by the matching Begin method finishes. Any
            // SOAP fault or transport error is thrown at this point rather than inside the
            // callback.
            object[] results = this.EndInvoke(asyncResult);
            // The wrapped reply holds one return value and no out parameters, so element zero is
            // the whole response. An IAsyncResult from a different operation would put another
            // response type here, and the cast would throw InvalidCastException.
            return ((ESBDeleteSingleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ESBDeleteSingleAsync(string connectString, string userCode, ESBDeleteSingleRequest requestObject) {
            // Forwards with a null userState, so the Completed event for this call reports
            // UserState as null. A handler then cannot tell overlapping calls of this operation
            // apart; use the four-argument overload when several may be pending.
            this.ESBDeleteSingleAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ESBDeleteSingleAsync(string connectString, string userCode, ESBDeleteSingleRequest requestObject, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in the field,
            // so later calls reuse that instance instead of allocating a new one each time.
            if ((this.ESBDeleteSingleOperationCompleted == null)) {
                this.ESBDeleteSingleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBDeleteSingleOperationCompleted);
            }
            // InvokeAsync returns without waiting. The base class captures the caller's
            // SynchronizationContext, so the completion callback is posted back to it, for example
            // a UI thread. A userState that is still held by a pending call is rejected by the
            // base class, so concurrent calls need distinct state objects.
            this.InvokeAsync("ESBDeleteSingle", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ESBDeleteSingleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion notice and turns it into the operation-specific
        /// ESBDeleteSingleCompleted event.
        /// </summary>
        private void OnESBDeleteSingleOperationCompleted(object arg) {
            // The event is read when the call completes, not when it starts, so a handler added
            // after ESBDeleteSingleAsync but before the reply still fires. With no subscriber, the
            // response and any error are dropped without notice.
            if ((this.ESBDeleteSingleCompleted != null)) {
                // SendOrPostCallback only passes object, so the completion data handed in by
                // InvokeAsync has to be cast back to InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed to the typed event args. An
                // error arrives in Error instead of being thrown, and Cancelled is set when
                // CancelAsync was called with this call's userState. The sender is the proxy
                // itself.
                this.ESBDeleteSingleCompleted(this, new ESBDeleteSingleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ETCCPOAcknowlegement", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ETCCPOAcknowlegementResponse ETCCPOAcknowlegement(string connectString, string userCode, ETCCPOAcknowlegementRequest requestObject) {
            // Blocks the calling thread until the HTTP reply arrives. The base class reads the
            // attribute above this method. It sends its first string as the SOAPAction header,
            // wraps the three arguments in one element named after the operation in the given
            // namespace, and serializes them as literal XML. A SOAP fault surfaces as
            // SoapException, and a network or HTTP failure as WebException.
            object[] results = this.Invoke("ETCCPOAcknowlegement", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // If the reply carries no return element, element zero is null and the cast passes it
            // through as null. Callers should therefore check the result as well as catch
            // exceptions.
            return ((ETCCPOAcknowlegementResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginETCCPOAcknowlegement(string connectString, string userCode, ETCCPOAcknowlegementRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Builds the same request as the blocking ETCCPOAcknowlegement call. The proxy keeps
            // no session, so connectString and userCode travel in every request body rather than
            // being stored between calls.
            return this.BeginInvoke("ETCCPOAcknowlegement", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ETCCPOAcknowlegementResponse EndETCCPOAcknowlegement(System.IAsyncResult asyncResult) {
            // Call once per Begin. If the reply is not back yet this waits for it, so calling it
            // from inside the AsyncCallback avoids blocking a thread.
            object[] results = this.EndInvoke(asyncResult);
            // Element zero holds the deserialized ETCCPOAcknowlegementResponse only when the
            // result came from BeginETCCPOAcknowlegement; any other pairing fails at this cast.
            return ((ETCCPOAcknowlegementResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ETCCPOAcknowlegementAsync(string connectString, string userCode, ETCCPOAcknowlegementRequest requestObject) {
            // Convenience overload that supplies a null userState. Both overloads share the same
            // delegate field, handler and event.
            this.ETCCPOAcknowlegementAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ETCCPOAcknowlegementAsync(string connectString, string userCode, ETCCPOAcknowlegementRequest requestObject, object userState) {
            // Each operation has its own delegate field, so ETCCPOAcknowlegement completions are
            // routed to OnETCCPOAcknowlegementOperationCompleted and not to another operation's
            // handler.
            if ((this.ETCCPOAcknowlegementOperationCompleted == null)) {
                this.ETCCPOAcknowlegementOperationCompleted = new System.Threading.SendOrPostCallback(this.OnETCCPOAcknowlegementOperationCompleted);
            }
            // The name string selects the SOAP metadata and is tied to the ETCCPOAcknowlegement
            // method above. Renaming that method without changing the strings here and in the
            // other call sites breaks the lookup at run time, not at compile time.
            this.InvokeAsync("ETCCPOAcknowlegement", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ETCCPOAcknowlegementOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the context captured when ETCCPOAcknowlegementAsync was called, so handlers can
        /// touch UI state there without marshaling. When no context was present, it runs on a
        /// thread-pool thread.
        /// </summary>
        private void OnETCCPOAcknowlegementOperationCompleted(object arg) {
            // Checked once per completion. Removing the last handler before the reply arrives
            // means that result is discarded.
            if ((this.ETCCPOAcknowlegementCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the raw object array from the base class; the typed event args
                // receive the whole array rather than element zero.
                this.ETCCPOAcknowlegementCompleted(this, new ETCCPOAcknowlegementCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICBinLocationMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICBinLocationMntResponse ICBinLocationMnt(string connectString, string userCode, ICBinLocationMntRequest requestObject) {
            // Like the other blocking methods, this uses the inherited Timeout property for the
            // web request. When it elapses before a reply, the call fails with WebException.
            object[] results = this.Invoke("ICBinLocationMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The serializer built from this method's signature produces an
            // ICBinLocationMntResponse or null, so the cast only fails if the name string and the
            // signature disagree.
            return ((ICBinLocationMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICBinLocationMnt(string connectString, string userCode, ICBinLocationMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is opaque to the proxy and comes back unchanged through
            // IAsyncResult.AsyncState. It plays no part in the userState tracking used by
            // ICBinLocationMntAsync.
            return this.BeginInvoke("ICBinLocationMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICBinLocationMntResponse EndICBinLocationMnt(System.IAsyncResult asyncResult) {
            // Failures that happen after BeginICBinLocationMnt has returned, such as SOAP faults,
            // are thrown from here, so exception handling for this path belongs around the End
            // call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICBinLocationMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICBinLocationMntAsync(string connectString, string userCode, ICBinLocationMntRequest requestObject) {
            this.ICBinLocationMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICBinLocationMntAsync(string connectString, string userCode, ICBinLocationMntRequest requestObject, object userState) {
            // The field is tested and set on this instance only, so every ICBinLocationMnt
            // completion from one proxy object goes through a single handler and event.
            if ((this.ICBinLocationMntOperationCompleted == null)) {
                this.ICBinLocationMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICBinLocationMntOperationCompleted);
            }
            // To cancel, pass the same userState to the inherited CancelAsync. The Completed event
            // then reports Cancelled as true.
            this.InvokeAsync("ICBinLocationMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICBinLocationMntOperationCompleted, userState);
        }
        
        private void OnICBinLocationMntOperationCompleted(object arg) {
            // With no subscriber, nothing else observes this completion. The request still reached
            // the service, so its effects on the server are not undone.
            if ((this.ICBinLocationMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Each operation raises its own event, so a handler for ICBinLocationMntCompleted
                // does not see completions of other operations.
                this.ICBinLocationMntCompleted(this, new ICBinLocationMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICCustProdMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICCustProdMntResponse ICCustProdMnt(string connectString, string userCode, ICCustProdMntRequest requestObject) {
            // No argument is checked on the client. Null strings or a null request object go to
            // the serializer as given, and the service's answer comes back either as a response or
            // as a SoapException.
            object[] results = this.Invoke("ICCustProdMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Same cast rule as the other blocking calls: element zero is the
            // ICCustProdMntResponse or null.
            return ((ICCustProdMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICCustProdMnt(string connectString, string userCode, ICCustProdMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // A failure while building or sending the request can still throw here, before any
            // IAsyncResult exists, so both Begin and End need exception handling.
            return this.BeginInvoke("ICCustProdMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICCustProdMntResponse EndICCustProdMnt(System.IAsyncResult asyncResult) {
            // Every IAsyncResult returned by BeginICCustProdMnt must eventually reach this method
            // to collect its result or its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICCustProdMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICCustProdMntAsync(string connectString, string userCode, ICCustProdMntRequest requestObject) {
            this.ICCustProdMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICCustProdMntAsync(string connectString, string userCode, ICCustProdMntRequest requestObject, object userState) {
            // Lazy creation means the first call pays for one delegate allocation; the field then
            // lives as long as the proxy instance.
            if ((this.ICCustProdMntOperationCompleted == null)) {
                this.ICCustProdMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICCustProdMntOperationCompleted);
            }
            // The request object is held by the pending call until serialization. Changing it from
            // another thread after this line can change what is sent.
            this.InvokeAsync("ICCustProdMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICCustProdMntOperationCompleted, userState);
        }
        
        private void OnICCustProdMntOperationCompleted(object arg) {
            if ((this.ICCustProdMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap ICCustProdMnt results; reading them is left to the handler,
                // so a faulted call only becomes visible there.
                this.ICCustProdMntCompleted(this, new ICCustProdMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogBillMaterials", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogBillMaterialsResponse ICECatalogBillMaterials(string connectString, string userCode, ICECatalogBillMaterialsRequest requestObject) {
            // Maps to its own SOAPAction and namespace through the attribute above; request and
            // response types are specific to ICECatalogBillMaterials and are not shared with the
            // other catalog operations.
            object[] results = this.Invoke("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response object is new for each call; nothing from an earlier reply is reused or
            // merged into it.
            return ((ICECatalogBillMaterialsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogBillMaterials(string connectString, string userCode, ICECatalogBillMaterialsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // callback may be null; the caller must then poll IsCompleted, wait on
            // AsyncWaitHandle, or call EndICECatalogBillMaterials directly to obtain the reply.
            return this.BeginInvoke("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogBillMaterialsResponse EndICECatalogBillMaterials(System.IAsyncResult asyncResult) {
            // Waits on the call represented by asyncResult, so calling this twice with the same
            // result, or before Begin, is outside the pattern the base class supports.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogBillMaterialsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogBillMaterialsAsync(string connectString, string userCode, ICECatalogBillMaterialsRequest requestObject) {
            this.ICECatalogBillMaterialsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogBillMaterialsAsync(string connectString, string userCode, ICECatalogBillMaterialsRequest requestObject, object userState) {
            // Repeated calls reuse this delegate. Overlapping calls are told apart only by
            // userState, which is why the four-argument overload exists.
            if ((this.ICECatalogBillMaterialsOperationCompleted == null)) {
                this.ICECatalogBillMaterialsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogBillMaterialsOperationCompleted);
            }
            // Completion is posted through the captured context. On a UI thread that is blocked
            // waiting for this call, the Completed event cannot run until the thread is free.
            this.InvokeAsync("ICECatalogBillMaterials", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogBillMaterialsOperationCompleted, userState);
        }
        
        private void OnICECatalogBillMaterialsOperationCompleted(object arg) {
            // A completion that arrives while no handler is attached is lost. Attach handlers
            // before starting calls whose results matter.
            if ((this.ICECatalogBillMaterialsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogBillMaterialsCompleted(this, new ICECatalogBillMaterialsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogCustItemNumber", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogCustItemNumberResponse ICECatalogCustItemNumber(string connectString, string userCode, ICECatalogCustItemNumberRequest requestObject) {
            // The operation name, the SOAPAction in the attribute and the C# method name are the
            // same string. The base class relies on that match to find the serialization metadata.
            object[] results = this.Invoke("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogCustItemNumberResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogCustItemNumber(string connectString, string userCode, ICECatalogCustItemNumberRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin and End pairing follows the same rule as the other operations: keep the
            // returned IAsyncResult and pass it to EndICECatalogCustItemNumber.
            return this.BeginInvoke("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogCustItemNumberResponse EndICECatalogCustItemNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns null when the reply has no return element; an exception means the call
            // itself failed.
            return ((ICECatalogCustItemNumberResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogCustItemNumberAsync(string connectString, string userCode, ICECatalogCustItemNumberRequest requestObject) {
            this.ICECatalogCustItemNumberAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogCustItemNumberAsync(string connectString, string userCode, ICECatalogCustItemNumberRequest requestObject, object userState) {
            // The field belongs to ICECatalogCustItemNumber only; the V2 operation below keeps its
            // own delegate and event.
            if ((this.ICECatalogCustItemNumberOperationCompleted == null)) {
                this.ICECatalogCustItemNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogCustItemNumberOperationCompleted);
            }
            // The three arguments are placed in signature order. Reordering them would mismatch
            // the serializer metadata that was built from the method's parameter list.
            this.InvokeAsync("ICECatalogCustItemNumber", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogCustItemNumberOperationCompleted, userState);
        }
        
        private void OnICECatalogCustItemNumberOperationCompleted(object arg) {
            if ((this.ICECatalogCustItemNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UserState is whatever object was passed to ICECatalogCustItemNumberAsync, or
                // null from the three-argument overload, so handlers can use it to match replies
                // to requests.
                this.ICECatalogCustItemNumberCompleted(this, new ICECatalogCustItemNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogCustItemNumberV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogCustItemNumberV2Response ICECatalogCustItemNumberV2(string connectString, string userCode, ICECatalogCustItemNumberV2Request requestObject) {
            // ICECatalogCustItemNumberV2 is a separate remote operation with its own SOAPAction
            // and its own request and response types. A request for the non-V2 operation cannot be
            // sent through it, nor the reverse.
            object[] results = this.Invoke("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast target must match the V2 response type produced by this method's metadata;
            // mixing it with the non-V2 type throws InvalidCastException.
            return ((ICECatalogCustItemNumberV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogCustItemNumberV2(string connectString, string userCode, ICECatalogCustItemNumberV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Uses the V2 name, so the SOAPAction and XML element names come from the V2 method's
            // attribute, not from ICECatalogCustItemNumber.
            return this.BeginInvoke("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogCustItemNumberV2Response EndICECatalogCustItemNumberV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Only results from BeginICECatalogCustItemNumberV2 are valid here.
            return ((ICECatalogCustItemNumberV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogCustItemNumberV2Async(string connectString, string userCode, ICECatalogCustItemNumberV2Request requestObject) {
            this.ICECatalogCustItemNumberV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogCustItemNumberV2Async(string connectString, string userCode, ICECatalogCustItemNumberV2Request requestObject, object userState) {
            // Separate from the non-V2 field, so the two versions can be in flight on one proxy
            // without their completions crossing.
            if ((this.ICECatalogCustItemNumberV2OperationCompleted == null)) {
                this.ICECatalogCustItemNumberV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogCustItemNumberV2OperationCompleted);
            }
            this.InvokeAsync("ICECatalogCustItemNumberV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogCustItemNumberV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ICECatalogCustItemNumberV2Completed only; subscribers of the non-V2 event are not
        /// notified.
        /// </summary>
        private void OnICECatalogCustItemNumberV2OperationCompleted(object arg) {
            if ((this.ICECatalogCustItemNumberV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogCustItemNumberV2Completed(this, new ICECatalogCustItemNumberV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemBalance", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemBalanceResponse ICECatalogItemBalance(string connectString, string userCode, ICECatalogItemBalanceRequest requestObject) {
            // Blocks until the reply is parsed. On a UI thread, the Async or Begin variants keep
            // the interface responsive instead.
            object[] results = this.Invoke("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element zero carries the ICECatalogItemBalanceResponse built by the serializer.
            return ((ICECatalogItemBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemBalance(string connectString, string userCode, ICECatalogItemBalanceRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin methods do not touch the per-operation delegate fields; those belong only to
            // the event-based path.
            return this.BeginInvoke("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemBalanceResponse EndICECatalogItemBalance(System.IAsyncResult asyncResult) {
            // Rethrows the stored failure of the ICECatalogItemBalance call, or returns its
            // response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemBalanceResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemBalanceAsync(string connectString, string userCode, ICECatalogItemBalanceRequest requestObject) {
            this.ICECatalogItemBalanceAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemBalanceAsync(string connectString, string userCode, ICECatalogItemBalanceRequest requestObject, object userState) {
            // Same lazy, per-instance creation as every other Async method here; the field is
            // never reset once set.
            if ((this.ICECatalogItemBalanceOperationCompleted == null)) {
                this.ICECatalogItemBalanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemBalanceOperationCompleted);
            }
            // Returns before any network activity completes; the outcome arrives only through
            // ICECatalogItemBalanceCompleted.
            this.InvokeAsync("ICECatalogItemBalance", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemBalanceOperationCompleted, userState);
        }
        
        private void OnICECatalogItemBalanceOperationCompleted(object arg) {
            if ((this.ICECatalogItemBalanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemBalanceCompleted(this, new ICECatalogItemBalanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemBalanceV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemBalanceV2Response ICECatalogItemBalanceV2(string connectString, string userCode, ICECatalogItemBalanceV2Request requestObject) {
            // V2 of the balance operation; its request type and SOAPAction differ from
            // ICECatalogItemBalance, so callers choose the operation by choosing the method.
            object[] results = this.Invoke("ICECatalogItemBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemBalanceV2(string connectString, string userCode, ICECatalogItemBalanceV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // The IAsyncResult returned here is meant for EndICECatalogItemBalanceV2 only.
            return this.BeginInvoke("ICECatalogItemBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemBalanceV2Response EndICECatalogItemBalanceV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemBalanceV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemBalanceV2Async(string connectString, string userCode, ICECatalogItemBalanceV2Request requestObject) {
            this.ICECatalogItemBalanceV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemBalanceV2Async(string connectString, string userCode, ICECatalogItemBalanceV2Request requestObject, object userState) {
            // Holds the delegate for ICECatalogItemBalanceV2 completions alone.
            if ((this.ICECatalogItemBalanceV2OperationCompleted == null)) {
                this.ICECatalogItemBalanceV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemBalanceV2OperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemBalanceV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemBalanceV2OperationCompleted, userState);
        }
        
        private void OnICECatalogItemBalanceV2OperationCompleted(object arg) {
            if ((this.ICECatalogItemBalanceV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives the V2 event args; the error of a failed call is available
                // there, not thrown.
                this.ICECatalogItemBalanceV2Completed(this, new ICECatalogItemBalanceV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemBalDelt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemBalDeltResponse ICECatalogItemBalDelt(string connectString, string userCode, ICECatalogItemBalDeltRequest requestObject) {
            // Blocking call for ICECatalogItemBalDelt; request and response shapes come from its
            // own types and the attribute above.
            object[] results = this.Invoke("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemBalDeltResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemBalDelt(string connectString, string userCode, ICECatalogItemBalDeltRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemBalDeltResponse EndICECatalogItemBalDelt(System.IAsyncResult asyncResult) {
            // Pairs with BeginICECatalogItemBalDelt; errors from the remote side surface as
            // exceptions here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemBalDeltResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemBalDeltAsync(string connectString, string userCode, ICECatalogItemBalDeltRequest requestObject) {
            this.ICECatalogItemBalDeltAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemBalDeltAsync(string connectString, string userCode, ICECatalogItemBalDeltRequest requestObject, object userState) {
            if ((this.ICECatalogItemBalDeltOperationCompleted == null)) {
                this.ICECatalogItemBalDeltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemBalDeltOperationCompleted);
            }
            // userState travels with the pending call and is returned unchanged in the completion
            // event args.
            this.InvokeAsync("ICECatalogItemBalDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemBalDeltOperationCompleted, userState);
        }
        
        private void OnICECatalogItemBalDeltOperationCompleted(object arg) {
            if ((this.ICECatalogItemBalDeltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemBalDeltCompleted(this, new ICECatalogItemBalDeltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemComments", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemCommentsResponse ICECatalogItemComments(string connectString, string userCode, ICECatalogItemCommentsRequest requestObject) {
            // The request object is serialized during this call, so later changes to it do not
            // affect what was sent.
            object[] results = this.Invoke("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemCommentsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemComments(string connectString, string userCode, ICECatalogItemCommentsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemCommentsResponse EndICECatalogItemComments(System.IAsyncResult asyncResult) {
            // Waits for and unwraps the ICECatalogItemComments reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemCommentsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemCommentsAsync(string connectString, string userCode, ICECatalogItemCommentsRequest requestObject) {
            this.ICECatalogItemCommentsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemCommentsAsync(string connectString, string userCode, ICECatalogItemCommentsRequest requestObject, object userState) {
            // First use creates the delegate; it stays bound to this proxy instance's handler
            // afterwards.
            if ((this.ICECatalogItemCommentsOperationCompleted == null)) {
                this.ICECatalogItemCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemCommentsOperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemComments", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemCommentsOperationCompleted, userState);
        }
        
        private void OnICECatalogItemCommentsOperationCompleted(object arg) {
            if ((this.ICECatalogItemCommentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemCommentsCompleted(this, new ICECatalogItemCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemMastDelt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemMastDeltResponse ICECatalogItemMastDelt(string connectString, string userCode, ICECatalogItemMastDeltRequest requestObject) {
            // Blocking call for ICECatalogItemMastDelt; its name string, SOAPAction and method
            // name agree, as the base-class lookup requires.
            object[] results = this.Invoke("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemMastDeltResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemMastDelt(string connectString, string userCode, ICECatalogItemMastDeltRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemMastDeltResponse EndICECatalogItemMastDelt(System.IAsyncResult asyncResult) {
            // Returns the ICECatalogItemMastDelt response, or throws the failure recorded for this
            // IAsyncResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemMastDeltResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemMastDeltAsync(string connectString, string userCode, ICECatalogItemMastDeltRequest requestObject) {
            this.ICECatalogItemMastDeltAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemMastDeltAsync(string connectString, string userCode, ICECatalogItemMastDeltRequest requestObject, object userState) {
            if ((this.ICECatalogItemMastDeltOperationCompleted == null)) {
                this.ICECatalogItemMastDeltOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemMastDeltOperationCompleted);
            }
            // Cancelled calls still complete through OnICECatalogItemMastDeltOperationCompleted,
            // with Cancelled set in the event args.
            this.InvokeAsync("ICECatalogItemMastDelt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemMastDeltOperationCompleted, userState);
        }
        
        private void OnICECatalogItemMastDeltOperationCompleted(object arg) {
            if ((this.ICECatalogItemMastDeltCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemMastDeltCompleted(this, new ICECatalogItemMastDeltCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemMaster", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemMasterResponse ICECatalogItemMaster(string connectString, string userCode, ICECatalogItemMasterRequest requestObject) {
            // Blocking call for ICECatalogItemMaster; a fault thrown by the service arrives here
            // as SoapException.
            object[] results = this.Invoke("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemMasterResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemMaster(string connectString, string userCode, ICECatalogItemMasterRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemMasterResponse EndICECatalogItemMaster(System.IAsyncResult asyncResult) {
            // Only results from BeginICECatalogItemMaster cast to ICECatalogItemMasterResponse
            // here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemMasterResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemMasterAsync(string connectString, string userCode, ICECatalogItemMasterRequest requestObject) {
            this.ICECatalogItemMasterAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemMasterAsync(string connectString, string userCode, ICECatalogItemMasterRequest requestObject, object userState) {
            // Shared by every ICECatalogItemMasterAsync call on this instance.
            if ((this.ICECatalogItemMasterOperationCompleted == null)) {
                this.ICECatalogItemMasterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemMasterOperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemMaster", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemMasterOperationCompleted, userState);
        }
        
        private void OnICECatalogItemMasterOperationCompleted(object arg) {
            if ((this.ICECatalogItemMasterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemMasterCompleted(this, new ICECatalogItemMasterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemMasterV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemMasterV2Response ICECatalogItemMasterV2(string connectString, string userCode, ICECatalogItemMasterV2Request requestObject) {
            // V2 of the item master operation, with its own SOAPAction and types. Choosing between
            // ICECatalogItemMaster and this method decides which remote operation runs.
            object[] results = this.Invoke("ICECatalogItemMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element zero is the ICECatalogItemMasterV2Response, or null if the reply carried
            // none.
            return ((ICECatalogItemMasterV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemMasterV2(string connectString, string userCode, ICECatalogItemMasterV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin half of the V2 item master call; keep the result for
            // EndICECatalogItemMasterV2.
            return this.BeginInvoke("ICECatalogItemMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemMasterV2Response EndICECatalogItemMasterV2(System.IAsyncResult asyncResult) {
            // Waits for the V2 reply and rethrows any failure recorded for it.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemMasterV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemMasterV2Async(string connectString, string userCode, ICECatalogItemMasterV2Request requestObject) {
            // Passes a null userState to the four-argument overload, so completions of overlapping
            // calls started here cannot be told apart by state.
            this.ICECatalogItemMasterV2Async(connectString, userCode, requestObject, null);
        }
    }
}
