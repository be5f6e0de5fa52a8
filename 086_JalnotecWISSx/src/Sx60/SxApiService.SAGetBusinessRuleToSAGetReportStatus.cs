/*
 * Client-side SOAP proxy methods that call remote operations over HTTP, with each operation
 * offered in up to three calling styles built on SoapHttpClientProtocol. The blocking form passes
 * its three arguments to Invoke and casts the first returned element. The Begin/End pair splits
 * the same exchange around an IAsyncResult using BeginInvoke and EndInvoke. The Async form hands
 * the call to InvokeAsync, which later raises an operation-specific Completed event through a
 * private On...OperationCompleted relay whose delegate is cached in a per-operation field. The
 * name string passed to the base class must equal the name of a method carrying
 * SoapDocumentMethodAttribute on this class, because the base class looks up the message layout by
 * that name.
 */
namespace Jalnotec.WIS.Sx.Sx60
{
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public POPurchaseOrderMntResponse EndPOPurchaseOrderMnt(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the exchange started by the matching Begin call finishes, so
            // it must receive that same IAsyncResult. A transport failure or a SOAP fault from the
            // server is thrown here, not in the Begin call or its callback.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 of the results array is the deserialized return value. A response of any
            // other type would make this cast throw InvalidCastException.
            return ((POPurchaseOrderMntResponse)(results[0]));
        }

        /// <remarks/>
        public void POPurchaseOrderMntAsync(string connectString, string userCode, POPurchaseOrderMntRequest requestObject) {
            // A null userState is tracked under one shared placeholder, so starting a second call
            // through this overload while the first is still pending throws
            // InvalidOperationException. Use the four-argument overload with a distinct state
            // object to run calls side by side.
            this.POPurchaseOrderMntAsync(connectString, userCode, requestObject, null);
        }

        /// <remarks/>
        public void POPurchaseOrderMntAsync(string connectString, string userCode, POPurchaseOrderMntRequest requestObject, object userState) {
            // The relay delegate is created only on the first asynchronous call and then kept in
            // the field, so every later call hands InvokeAsync the same callback instance.
            if ((this.POPurchaseOrderMntOperationCompleted == null)) {
                this.POPurchaseOrderMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOPurchaseOrderMntOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and performs the request
            // off the calling thread. It then posts the cached delegate back to that context, so
            // POPurchaseOrderMntCompleted handlers run where the call was started, for example on
            // a UI thread. userState comes back unchanged in the event args so that a handler can
            // tell overlapping calls apart.
            this.InvokeAsync("POPurchaseOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.POPurchaseOrderMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relay receives the outcome that InvokeAsync posts. arg is always an
        /// InvokeCompletedEventArgs holding the results array, any error, the cancelled flag and
        /// the caller's userState.
        /// </summary>
        private void OnPOPurchaseOrderMntOperationCompleted(object arg) {
            // When no handler is attached, the outcome is discarded, including any error, and
            // nothing is rethrown to the code that started the call.
            if ((this.POPurchaseOrderMntCompleted != null)) {
                // The cast relies on InvokeAsync passing its own completion args, so this method
                // should be used only as the InvokeAsync callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into a typed event args
                // object, and the proxy itself is passed as the sender.
                this.POPurchaseOrderMntCompleted(this, new POPurchaseOrderMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetBusinessRule", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetBusinessRuleResponse SAGetBusinessRule(string connectString, string userCode, SAGetBusinessRuleRequest requestObject) {
            // Invoke serializes this array in the order given, which must match the parameter
            // order of this method. It then posts the request to the proxy's Url and blocks until
            // the response is read. Under the wrapped literal style declared above, the body is
            // one SAGetBusinessRule element in the Infor.WS namespace holding connectString,
            // userCode and requestObject as child elements, sent with SOAPAction
            // Infor.WS/SAGetBusinessRule.
            object[] results = this.Invoke("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // A fault returned by the server surfaces as a SoapException from Invoke, so this line
            // is reached only after a response body was read. Element 0 is the return value
            // unwrapped from the response element.
            return ((SAGetBusinessRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetBusinessRule(string connectString, string userCode, SAGetBusinessRuleRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call returns at once with an IAsyncResult. If callback is not null, it runs
            // when the exchange completes, and asyncState is exposed as AsyncState on the returned
            // result. The response or error is obtained only by passing that result to
            // EndSAGetBusinessRule.
            return this.BeginInvoke("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetBusinessRuleResponse EndSAGetBusinessRule(System.IAsyncResult asyncResult) {
            // Any exception from the request is raised here rather than in BeginSAGetBusinessRule,
            // so a caller that skips this End call never observes a failure.
            object[] results = this.EndInvoke(asyncResult);
            // The cast expects element 0 to hold the SAGetBusinessRuleResponse unwrapped from the
            // reply.
            return ((SAGetBusinessRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetBusinessRuleAsync(string connectString, string userCode, SAGetBusinessRuleRequest requestObject) {
            // The null state makes concurrent calls through this overload conflict: a second call
            // before the first completes throws InvalidOperationException.
            this.SAGetBusinessRuleAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetBusinessRuleAsync(string connectString, string userCode, SAGetBusinessRuleRequest requestObject, object userState) {
            // The delegate is built only when the field is still null, so the same relay serves
            // every SAGetBusinessRule asynchronous call on this proxy instance.
            if ((this.SAGetBusinessRuleOperationCompleted == null)) {
                this.SAGetBusinessRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetBusinessRuleOperationCompleted);
            }
            // The operation name here must match the blocking method's name so that InvokeAsync
            // uses the same SOAP action and message layout as SAGetBusinessRule.
            this.InvokeAsync("SAGetBusinessRule", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetBusinessRuleOperationCompleted, userState);
        }
        
        /// <summary>
        /// This relay runs on the context captured when SAGetBusinessRuleAsync was called and turns
        /// the generic completion args into a typed event.
        /// </summary>
        private void OnSAGetBusinessRuleOperationCompleted(object arg) {
            // With no subscriber, the response and any error are dropped.
            if ((this.SAGetBusinessRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers read the outcome from the typed args. A non-null Error or a true
                // Cancelled means the results array may hold no usable response.
                this.SAGetBusinessRuleCompleted(this, new SAGetBusinessRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetBuyerList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetBuyerListResponse SAGetBuyerList(string connectString, string userCode, SAGetBuyerListRequest requestObject) {
            // SAGetBuyerList follows the same wrapped literal layout: one SAGetBuyerList element
            // in the Infor.WS namespace with three child elements in this order. The call blocks
            // the current thread until the reply is read or a timeout or fault is thrown.
            object[] results = this.Invoke("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetBuyerListResponse, and an unexpected type would throw
            // InvalidCastException at this point.
            return ((SAGetBuyerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetBuyerList(string connectString, string userCode, SAGetBuyerListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begins the SAGetBuyerList exchange without blocking. The IAsyncResult returned here
            // is the only handle for collecting the reply with EndSAGetBuyerList.
            return this.BeginInvoke("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetBuyerListResponse EndSAGetBuyerList(System.IAsyncResult asyncResult) {
            // This call waits if the exchange has not yet finished, and rethrows any failure from
            // it.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetBuyerListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetBuyerListAsync(string connectString, string userCode, SAGetBuyerListRequest requestObject) {
            // This overload forwards with a null state, so it supports only one outstanding
            // SAGetBuyerList call at a time through this path.
            this.SAGetBuyerListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetBuyerListAsync(string connectString, string userCode, SAGetBuyerListRequest requestObject, object userState) {
            // The relay is created lazily once and reused by later calls.
            if ((this.SAGetBuyerListOperationCompleted == null)) {
                this.SAGetBuyerListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetBuyerListOperationCompleted);
            }
            // Completion is posted back through the cached delegate to the context that made this
            // call.
            this.InvokeAsync("SAGetBuyerList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetBuyerListOperationCompleted, userState);
        }
        
        private void OnSAGetBuyerListOperationCompleted(object arg) {
            // Results and any error are discarded when no handler is attached to
            // SAGetBuyerListCompleted.
            if ((this.SAGetBuyerListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same four values InvokeAsync produced, so the handler
                // gets the reply from them, not from a return value.
                this.SAGetBuyerListCompleted(this, new SAGetBuyerListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetConnectionString", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetConnectionStringResponse SAGetConnectionString(string connectString, string userCode, SAGetConnectionStringRequest requestObject) {
            // This is a blocking call for the SAGetConnectionString action. connectString and
            // userCode travel as ordinary body elements beside requestObject, not as HTTP headers.
            object[] results = this.Invoke("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The reply element is unwrapped, and its first value is cast to
            // SAGetConnectionStringResponse.
            return ((SAGetConnectionStringResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetConnectionString(string connectString, string userCode, SAGetConnectionStringRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts the exchange and returns at once, and the caller's callback
            // receives the IAsyncResult when the exchange is done.
            return this.BeginInvoke("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetConnectionStringResponse EndSAGetConnectionString(System.IAsyncResult asyncResult) {
            // The IAsyncResult from BeginSAGetConnectionString is required here, and server faults
            // and transport errors are rethrown from this call.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetConnectionStringResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetConnectionStringAsync(string connectString, string userCode, SAGetConnectionStringRequest requestObject) {
            // Passing null as the state limits this overload to one pending call at a time.
            this.SAGetConnectionStringAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetConnectionStringAsync(string connectString, string userCode, SAGetConnectionStringRequest requestObject, object userState) {
            // The cached relay is built on first use only.
            if ((this.SAGetConnectionStringOperationCompleted == null)) {
                this.SAGetConnectionStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetConnectionStringOperationCompleted);
            }
            // The call is queued through InvokeAsync, and completion returns through the relay on
            // the caller's context.
            this.InvokeAsync("SAGetConnectionString", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetConnectionStringOperationCompleted, userState);
        }
        
        private void OnSAGetConnectionStringOperationCompleted(object arg) {
            // If nothing is subscribed, the reply and any error are lost.
            if ((this.SAGetConnectionStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply is wrapped for the SAGetConnectionStringCompleted handlers, with this
                // proxy passed as the sender.
                this.SAGetConnectionStringCompleted(this, new SAGetConnectionStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetEnv", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetEnvResponse SAGetEnv(string connectString, string userCode, SAGetEnvRequest requestObject) {
            // This call blocks for the SAGetEnv action, sending the three values as children of
            // the wrapper element in the Infor.WS namespace.
            object[] results = this.Invoke("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the deserialized SAGetEnvResponse.
            return ((SAGetEnvResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetEnv(string connectString, string userCode, SAGetEnvRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This is the non-blocking start of SAGetEnv, and it must be paired with EndSAGetEnv
            // to collect the outcome.
            return this.BeginInvoke("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetEnvResponse EndSAGetEnv(System.IAsyncResult asyncResult) {
            // This call blocks until done, and raises here any error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetEnvResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetEnvAsync(string connectString, string userCode, SAGetEnvRequest requestObject) {
            // With a null state, a second overlapping call through this overload throws
            // InvalidOperationException.
            this.SAGetEnvAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetEnvAsync(string connectString, string userCode, SAGetEnvRequest requestObject, object userState) {
            // The relay delegate is created once and reused.
            if ((this.SAGetEnvOperationCompleted == null)) {
                this.SAGetEnvOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetEnvOperationCompleted);
            }
            // Completion is marshalled to the calling context before SAGetEnvCompleted is raised.
            this.InvokeAsync("SAGetEnv", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetEnvOperationCompleted, userState);
        }
        
        private void OnSAGetEnvOperationCompleted(object arg) {
            // The outcome is ignored when no handler is attached.
            if ((this.SAGetEnvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This step copies the generic completion data into the SAGetEnv-specific args.
                this.SAGetEnvCompleted(this, new SAGetEnvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetGenericDataList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListResponse SAGetGenericDataList(string connectString, string userCode, SAGetGenericDataListRequest requestObject) {
            // SAGetGenericDataList is its own SOAP action with its own request type. The V2, V3
            // and V4 methods below send different action names and message types, and none of them
            // calls another.
            object[] results = this.Invoke("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to the version-one response type, and a reply shaped for another
            // version would not deserialize into it.
            return ((SAGetGenericDataListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetGenericDataList(string connectString, string userCode, SAGetGenericDataListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call begins SAGetGenericDataList without blocking, and the returned
            // IAsyncResult must go to EndSAGetGenericDataList.
            return this.BeginInvoke("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetGenericDataListResponse EndSAGetGenericDataList(System.IAsyncResult asyncResult) {
            // The call waits for completion and rethrows any failure from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetGenericDataListAsync(string connectString, string userCode, SAGetGenericDataListRequest requestObject) {
            // A null state permits only one pending call at a time through this overload.
            this.SAGetGenericDataListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetGenericDataListAsync(string connectString, string userCode, SAGetGenericDataListRequest requestObject, object userState) {
            // The relay is lazily created and cached.
            if ((this.SAGetGenericDataListOperationCompleted == null)) {
                this.SAGetGenericDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListOperationCompleted);
            }
            // The request is sent off the caller's thread, and completion is posted back to the
            // captured context.
            this.InvokeAsync("SAGetGenericDataList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetGenericDataListOperationCompleted, userState);
        }
        
        private void OnSAGetGenericDataListOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are discarded.
            if ((this.SAGetGenericDataListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler receives typed args built from the completion data.
                this.SAGetGenericDataListCompleted(this, new SAGetGenericDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetGenericDataListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListV2Response SAGetGenericDataListV2(string connectString, string userCode, SAGetGenericDataListV2Request requestObject) {
            // This blocking call uses the SAGetGenericDataListV2 action, a distinct operation with
            // its own V2 request and response types.
            object[] results = this.Invoke("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The first result is cast to SAGetGenericDataListV2Response.
            return ((SAGetGenericDataListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetGenericDataListV2(string connectString, string userCode, SAGetGenericDataListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts the V2 exchange and returns immediately, and its result must be
            // finished with EndSAGetGenericDataListV2.
            return this.BeginInvoke("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetGenericDataListV2Response EndSAGetGenericDataListV2(System.IAsyncResult asyncResult) {
            // Errors from the V2 exchange are rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV2Async(string connectString, string userCode, SAGetGenericDataListV2Request requestObject) {
            // With a null state, only one V2 call may be outstanding through this overload.
            this.SAGetGenericDataListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV2Async(string connectString, string userCode, SAGetGenericDataListV2Request requestObject, object userState) {
            // The V2 relay has its own cached delegate, separate from the other versions.
            if ((this.SAGetGenericDataListV2OperationCompleted == null)) {
                this.SAGetGenericDataListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListV2OperationCompleted);
            }
            // Completion is routed through the V2 relay only, so a V2 call raises only
            // SAGetGenericDataListV2Completed.
            this.InvokeAsync("SAGetGenericDataListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetGenericDataListV2OperationCompleted, userState);
        }
        
        private void OnSAGetGenericDataListV2OperationCompleted(object arg) {
            // With no subscriber, the V2 result and any error are dropped.
            if ((this.SAGetGenericDataListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The V2 args are built from the generic completion data.
                this.SAGetGenericDataListV2Completed(this, new SAGetGenericDataListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetGenericDataListV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListV3Response SAGetGenericDataListV3(string connectString, string userCode, SAGetGenericDataListV3Request requestObject) {
            // This blocking call uses the SAGetGenericDataListV3 action with its V3 request type.
            object[] results = this.Invoke("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetGenericDataListV3Response.
            return ((SAGetGenericDataListV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetGenericDataListV3(string connectString, string userCode, SAGetGenericDataListV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            // This is the non-blocking start of the V3 call, and it is finished by
            // EndSAGetGenericDataListV3 with the returned IAsyncResult.
            return this.BeginInvoke("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetGenericDataListV3Response EndSAGetGenericDataListV3(System.IAsyncResult asyncResult) {
            // The call waits if needed, and surfaces any V3 failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV3Async(string connectString, string userCode, SAGetGenericDataListV3Request requestObject) {
            // A null state limits this overload to one pending V3 call at a time.
            this.SAGetGenericDataListV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV3Async(string connectString, string userCode, SAGetGenericDataListV3Request requestObject, object userState) {
            // The V3 relay is created on first use.
            if ((this.SAGetGenericDataListV3OperationCompleted == null)) {
                this.SAGetGenericDataListV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListV3OperationCompleted);
            }
            // Completion comes back only through the V3 relay, on the caller's context.
            this.InvokeAsync("SAGetGenericDataListV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetGenericDataListV3OperationCompleted, userState);
        }
        
        private void OnSAGetGenericDataListV3OperationCompleted(object arg) {
            // The V3 outcome is lost if no handler is attached.
            if ((this.SAGetGenericDataListV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The V3-specific args wrap the results, error, cancelled flag and state.
                this.SAGetGenericDataListV3Completed(this, new SAGetGenericDataListV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetGenericDataListV4", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetGenericDataListV4Response SAGetGenericDataListV4(string connectString, string userCode, SAGetGenericDataListV4Request requestObject) {
            // This blocking call uses the SAGetGenericDataListV4 action with its V4 request type.
            object[] results = this.Invoke("SAGetGenericDataListV4", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The first result is cast to SAGetGenericDataListV4Response.
            return ((SAGetGenericDataListV4Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetGenericDataListV4(string connectString, string userCode, SAGetGenericDataListV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts the V4 exchange, and the reply is collected only through
            // EndSAGetGenericDataListV4.
            return this.BeginInvoke("SAGetGenericDataListV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetGenericDataListV4Response EndSAGetGenericDataListV4(System.IAsyncResult asyncResult) {
            // Errors from the V4 call surface here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetGenericDataListV4Response)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV4Async(string connectString, string userCode, SAGetGenericDataListV4Request requestObject) {
            // The null state means overlapping V4 calls through this overload throw.
            this.SAGetGenericDataListV4Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetGenericDataListV4Async(string connectString, string userCode, SAGetGenericDataListV4Request requestObject, object userState) {
            // The V4 relay delegate is cached after its first creation.
            if ((this.SAGetGenericDataListV4OperationCompleted == null)) {
                this.SAGetGenericDataListV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetGenericDataListV4OperationCompleted);
            }
            // The V4 request is sent asynchronously, and completion is posted to the captured
            // context.
            this.InvokeAsync("SAGetGenericDataListV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetGenericDataListV4OperationCompleted, userState);
        }
        
        private void OnSAGetGenericDataListV4OperationCompleted(object arg) {
            // No handler means the V4 result and any error are discarded.
            if ((this.SAGetGenericDataListV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The V4 handler gets typed args built from the completion data.
                this.SAGetGenericDataListV4Completed(this, new SAGetGenericDataListV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetInternalProcs", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetInternalProcsResponse SAGetInternalProcs(string connectString, string userCode, SAGetInternalProcsRequest requestObject) {
            // This call blocks for the SAGetInternalProcs action using the same three-element
            // wrapped body.
            object[] results = this.Invoke("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetInternalProcsResponse.
            return ((SAGetInternalProcsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetInternalProcs(string connectString, string userCode, SAGetInternalProcsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call begins SAGetInternalProcs without blocking, and must be paired with its
            // End method.
            return this.BeginInvoke("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetInternalProcsResponse EndSAGetInternalProcs(System.IAsyncResult asyncResult) {
            // Failures from the exchange are rethrown when this is called.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetInternalProcsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetInternalProcsAsync(string connectString, string userCode, SAGetInternalProcsRequest requestObject) {
            // The null state allows just one pending call at a time through this overload.
            this.SAGetInternalProcsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetInternalProcsAsync(string connectString, string userCode, SAGetInternalProcsRequest requestObject, object userState) {
            // The relay is built once and reused.
            if ((this.SAGetInternalProcsOperationCompleted == null)) {
                this.SAGetInternalProcsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetInternalProcsOperationCompleted);
            }
            // Completion returns through the relay on the caller's synchronization context.
            this.InvokeAsync("SAGetInternalProcs", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetInternalProcsOperationCompleted, userState);
        }
        
        private void OnSAGetInternalProcsOperationCompleted(object arg) {
            // The outcome is dropped without a subscriber.
            if ((this.SAGetInternalProcsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This step wraps the completion data for SAGetInternalProcsCompleted handlers.
                this.SAGetInternalProcsCompleted(this, new SAGetInternalProcsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetLostBusinessList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetLostBusinessListResponse SAGetLostBusinessList(string connectString, string userCode, SAGetLostBusinessListRequest requestObject) {
            // This call blocks for the SAGetLostBusinessList action.
            object[] results = this.Invoke("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetLostBusinessListResponse.
            return ((SAGetLostBusinessListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetLostBusinessList(string connectString, string userCode, SAGetLostBusinessListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts the exchange, and the returned IAsyncResult is needed by
            // EndSAGetLostBusinessList.
            return this.BeginInvoke("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetLostBusinessListResponse EndSAGetLostBusinessList(System.IAsyncResult asyncResult) {
            // The call waits for completion and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetLostBusinessListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetLostBusinessListAsync(string connectString, string userCode, SAGetLostBusinessListRequest requestObject) {
            // A null state restricts this overload to one outstanding call.
            this.SAGetLostBusinessListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetLostBusinessListAsync(string connectString, string userCode, SAGetLostBusinessListRequest requestObject, object userState) {
            // The cached relay is created on first use.
            if ((this.SAGetLostBusinessListOperationCompleted == null)) {
                this.SAGetLostBusinessListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetLostBusinessListOperationCompleted);
            }
            // The reply is delivered later through SAGetLostBusinessListCompleted.
            this.InvokeAsync("SAGetLostBusinessList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetLostBusinessListOperationCompleted, userState);
        }
        
        private void OnSAGetLostBusinessListOperationCompleted(object arg) {
            // With no subscriber, the result and error are discarded.
            if ((this.SAGetLostBusinessListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args are built from the generic completion data.
                this.SAGetLostBusinessListCompleted(this, new SAGetLostBusinessListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetNotesList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetNotesListResponse SAGetNotesList(string connectString, string userCode, SAGetNotesListRequest requestObject) {
            // This call blocks for the SAGetNotesList action.
            object[] results = this.Invoke("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetNotesListResponse.
            return ((SAGetNotesListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetNotesList(string connectString, string userCode, SAGetNotesListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call begins SAGetNotesList, and the outcome is collected by EndSAGetNotesList.
            return this.BeginInvoke("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetNotesListResponse EndSAGetNotesList(System.IAsyncResult asyncResult) {
            // Errors from the exchange are thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetNotesListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetNotesListAsync(string connectString, string userCode, SAGetNotesListRequest requestObject) {
            // The null state allows only one pending call at a time through this overload.
            this.SAGetNotesListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetNotesListAsync(string connectString, string userCode, SAGetNotesListRequest requestObject, object userState) {
            // The relay is created once and reused.
            if ((this.SAGetNotesListOperationCompleted == null)) {
                this.SAGetNotesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetNotesListOperationCompleted);
            }
            // Completion is posted back to the calling context through the cached relay.
            this.InvokeAsync("SAGetNotesList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetNotesListOperationCompleted, userState);
        }
        
        private void OnSAGetNotesListOperationCompleted(object arg) {
            // The result and any error are ignored when no handler is attached.
            if ((this.SAGetNotesListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The completion data is wrapped for SAGetNotesListCompleted.
                this.SAGetNotesListCompleted(this, new SAGetNotesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetProcParams", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetProcParamsResponse SAGetProcParams(string connectString, string userCode, SAGetProcParamsRequest requestObject) {
            // This call blocks for the SAGetProcParams action.
            object[] results = this.Invoke("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetProcParamsResponse.
            return ((SAGetProcParamsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetProcParams(string connectString, string userCode, SAGetProcParamsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts SAGetProcParams without blocking, and pairs with
            // EndSAGetProcParams.
            return this.BeginInvoke("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetProcParamsResponse EndSAGetProcParams(System.IAsyncResult asyncResult) {
            // Any failure from the exchange is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetProcParamsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetProcParamsAsync(string connectString, string userCode, SAGetProcParamsRequest requestObject) {
            // Concurrent calls through this null-state overload conflict and throw.
            this.SAGetProcParamsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetProcParamsAsync(string connectString, string userCode, SAGetProcParamsRequest requestObject, object userState) {
            // The relay is lazily created and cached.
            if ((this.SAGetProcParamsOperationCompleted == null)) {
                this.SAGetProcParamsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetProcParamsOperationCompleted);
            }
            // The completion event is raised on the context captured at this call.
            this.InvokeAsync("SAGetProcParams", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetProcParamsOperationCompleted, userState);
        }
        
        private void OnSAGetProcParamsOperationCompleted(object arg) {
            // Without a subscriber, the outcome is lost.
            if ((this.SAGetProcParamsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Typed args for SAGetProcParamsCompleted are built here.
                this.SAGetProcParamsCompleted(this, new SAGetProcParamsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetReportList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetReportListResponse SAGetReportList(string connectString, string userCode, SAGetReportListRequest requestObject) {
            // This call blocks for the SAGetReportList action.
            object[] results = this.Invoke("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetReportListResponse.
            return ((SAGetReportListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetReportList(string connectString, string userCode, SAGetReportListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call begins SAGetReportList, and the IAsyncResult must be passed to
            // EndSAGetReportList.
            return this.BeginInvoke("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetReportListResponse EndSAGetReportList(System.IAsyncResult asyncResult) {
            // The call waits and rethrows any error from the exchange.
            object[] results = this.EndInvoke(asyncResult);
            return ((SAGetReportListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SAGetReportListAsync(string connectString, string userCode, SAGetReportListRequest requestObject) {
            // A null state allows one pending call at a time through this overload.
            this.SAGetReportListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void SAGetReportListAsync(string connectString, string userCode, SAGetReportListRequest requestObject, object userState) {
            // The relay delegate is created once.
            if ((this.SAGetReportListOperationCompleted == null)) {
                this.SAGetReportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSAGetReportListOperationCompleted);
            }
            // The reply returns through the cached relay on the caller's context.
            this.InvokeAsync("SAGetReportList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.SAGetReportListOperationCompleted, userState);
        }
        
        private void OnSAGetReportListOperationCompleted(object arg) {
            // The result and error are discarded if no handler is attached.
            if ((this.SAGetReportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // This step wraps the completion data for SAGetReportListCompleted.
                this.SAGetReportListCompleted(this, new SAGetReportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/SAGetReportStatus", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SAGetReportStatusResponse SAGetReportStatus(string connectString, string userCode, SAGetReportStatusRequest requestObject) {
            // This call blocks for the SAGetReportStatus action, sending connectString, userCode
            // and requestObject inside one SAGetReportStatus wrapper element.
            object[] results = this.Invoke("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is cast to SAGetReportStatusResponse, and faults have already been thrown
            // by Invoke before this point.
            return ((SAGetReportStatusResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSAGetReportStatus(string connectString, string userCode, SAGetReportStatusRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // This call starts SAGetReportStatus and returns at once, and the callback and
            // asyncState behave as in the other Begin methods.
            return this.BeginInvoke("SAGetReportStatus", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public SAGetReportStatusResponse EndSAGetReportStatus(System.IAsyncResult asyncResult) {
            // This End call needs the IAsyncResult from BeginSAGetReportStatus, blocks until the
            // exchange completes, and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // The first result is unwrapped and cast to SAGetReportStatusResponse.
            return ((SAGetReportStatusResponse)(results[0]));
        }
    }
}
