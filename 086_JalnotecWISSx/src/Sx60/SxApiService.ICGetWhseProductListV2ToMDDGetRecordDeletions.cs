/*
 * Proxy methods that turn each call into a SOAP request to a remote web service and return its
 * typed response object, with every operation following one repeated pattern. Each operation has
 * three call styles: a blocking call through Invoke, a Begin/End pair built on BeginInvoke and
 * EndInvoke, and an event-based Async call through InvokeAsync. When an Async call finishes, an
 * On...OperationCompleted handler runs and raises the matching ...Completed event. The three
 * arguments connectString, userCode and requestObject always travel as an object array in that
 * order, and every method reads the response from element 0 of the results. Each operation's
 * SendOrPostCallback field is created on its first Async call and then reused for the life of the
 * instance.
 */
namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Runs when an asynchronous ICGetWhseProductList call finishes. The base class hands over
        /// the completion data as a plain object, so it is cast back and rewrapped in this
        /// operation's own event-args type.
        /// </summary>
        private void OnICGetWhseProductListOperationCompleted(object arg) {
            // With no subscriber, the finished call is dropped here, along with any error it
            // carried, and nothing reports it.
            if ((this.ICGetWhseProductListCompleted != null)) {
                // The argument is the InvokeCompletedEventArgs that InvokeAsync posts to its
                // callback. It carries the results array, the exception if the call failed, the
                // cancelled flag and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values pass through unchanged, with this proxy as the event's sender.
                // The whole results array is handed over, and the response element is picked out
                // inside the typed event-args class.
                this.ICGetWhseProductListCompleted(this, new ICGetWhseProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetWhseProductListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductListV2Response ICGetWhseProductListV2(string connectString, string userCode, ICGetWhseProductListV2Request requestObject) {
            // Invoke looks up the method on this class by the given name and uses its
            // SoapDocumentMethod attribute to build a wrapped, literal request in the Infor.WS
            // namespace with SOAPAction Infor.WS/ICGetWhseProductListV2. It then blocks until the
            // reply arrives. The array is serialized by position, so its order must match the
            // method's parameter order.
            object[] results = this.Invoke("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 holds the deserialized return value. With no out or ref parameters, a
            // successful reply gives a one-element array whose only item is the
            // ICGetWhseProductListV2Response. A SOAP fault is thrown as a SoapException from
            // Invoke before this line runs.
            return ((ICGetWhseProductListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetWhseProductListV2(string connectString, string userCode, ICGetWhseProductListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking and returns at once. The optional callback
            // runs when the reply arrives, and asyncState is carried on the returned IAsyncResult
            // for the caller's own use.
            return this.BeginInvoke("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetWhseProductListV2Response EndICGetWhseProductListV2(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from the
            // request, so errors surface at End rather than at Begin. The IAsyncResult must come
            // from BeginICGetWhseProductListV2; one from another operation would make the cast on
            // the next line throw InvalidCastException.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetWhseProductListV2Async(string connectString, string userCode, ICGetWhseProductListV2Request requestObject) {
            // Passes a null userState, so the Completed event's UserState is null and concurrent
            // calls of this operation can't be told apart by it.
            this.ICGetWhseProductListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetWhseProductListV2Async(string connectString, string userCode, ICGetWhseProductListV2Request requestObject, object userState) {
            // The completion delegate is built only on the first Async call on this instance and
            // then reused, so concurrent calls of this operation share it and are told apart only
            // by their userState.
            if ((this.ICGetWhseProductListV2OperationCompleted == null)) {
                this.ICGetWhseProductListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductListV2OperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts and
            // posts the completion callback through it. In a UI application, the Completed event
            // therefore runs on the thread that started the call.
            this.InvokeAsync("ICGetWhseProductListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetWhseProductListV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion to the ICGetWhseProductListV2Completed event. A failed
        /// call is reported through the Error property of the event args, not by throwing here.
        /// </summary>
        private void OnICGetWhseProductListV2OperationCompleted(object arg) {
            // If no handler is attached when the reply arrives, the result is discarded. Handlers
            // must therefore be subscribed before the Async call is started.
            if ((this.ICGetWhseProductListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetWhseProductListV2Completed(this, new ICGetWhseProductListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICProductActivityByWhse", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductActivityByWhseResponse ICProductActivityByWhse(string connectString, string userCode, ICProductActivityByWhseRequest requestObject) {
            // Blocking call for ICProductActivityByWhse, sent to the endpoint in the proxy's Url
            // property and bounded by its Timeout. Connection failures and HTTP error statuses
            // propagate as exceptions from Invoke, and no value is returned.
            object[] results = this.Invoke("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast matches the method's declared return type, which is the type Invoke used to
            // deserialize the reply body.
            return ((ICProductActivityByWhseResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICProductActivityByWhse(string connectString, string userCode, ICProductActivityByWhseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Unlike the Async pattern, BeginInvoke captures no synchronization context. The
            // callback may run on a pool thread rather than the caller's thread, so UI work inside
            // it needs marshalling.
            return this.BeginInvoke("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICProductActivityByWhseResponse EndICProductActivityByWhse(System.IAsyncResult asyncResult) {
            // Calling End is the only way this pattern yields the response or the error of the
            // request started by Begin. A caller that passed no callback can wait on the
            // IAsyncResult's wait handle and then call this.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductActivityByWhseResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICProductActivityByWhseAsync(string connectString, string userCode, ICProductActivityByWhseRequest requestObject) {
            // The shorter overload forwards to the full one, so both share the same lazily created
            // completion delegate.
            this.ICProductActivityByWhseAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICProductActivityByWhseAsync(string connectString, string userCode, ICProductActivityByWhseRequest requestObject, object userState) {
            // The null check keeps one delegate per instance for this operation. Later calls reuse
            // it, and the delegate always points back at
            // OnICProductActivityByWhseOperationCompleted.
            if ((this.ICProductActivityByWhseOperationCompleted == null)) {
                this.ICProductActivityByWhseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductActivityByWhseOperationCompleted);
            }
            // userState travels with the call and comes back in the event args. It is also the key
            // that CancelAsync on the base class uses to cancel this call, after which the event
            // fires with Cancelled set.
            this.InvokeAsync("ICProductActivityByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICProductActivityByWhseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ICProductActivityByWhseCompleted with the typed args. The args expose the same
        /// Error, Cancelled and UserState that InvokeAsync recorded for the call.
        /// </summary>
        private void OnICProductActivityByWhseOperationCompleted(object arg) {
            if ((this.ICProductActivityByWhseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductActivityByWhseCompleted(this, new ICProductActivityByWhseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICProductAvailByWhse", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductAvailByWhseResponse ICProductAvailByWhse(string connectString, string userCode, ICProductAvailByWhseRequest requestObject) {
            // The first string passed to Invoke must equal this C# method's name, because the
            // lookup is by name. With the Wrapped style, the method name is also the request
            // element name, so renaming the method changes what is sent.
            object[] results = this.Invoke("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Literal use means the response body is read by the XML serializer using the XML
            // attributes on ICProductAvailByWhseResponse, with no SOAP encoding rules.
            return ((ICProductAvailByWhseResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICProductAvailByWhse(string connectString, string userCode, ICProductAvailByWhseRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // asyncState is not sent to the server. It only rides on the IAsyncResult so the
            // callback can recover its own context.
            return this.BeginInvoke("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICProductAvailByWhseResponse EndICProductAvailByWhse(System.IAsyncResult asyncResult) {
            // EndInvoke throws the same kinds of exceptions as the blocking call, including
            // SoapException for a fault. Callers should wrap End, not Begin, in their error
            // handling.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductAvailByWhseResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICProductAvailByWhseAsync(string connectString, string userCode, ICProductAvailByWhseRequest requestObject) {
            // Equivalent to calling the full overload with userState set to null.
            this.ICProductAvailByWhseAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICProductAvailByWhseAsync(string connectString, string userCode, ICProductAvailByWhseRequest requestObject, object userState) {
            if ((this.ICProductAvailByWhseOperationCompleted == null)) {
                // Lazily created so that an instance which only ever uses the blocking or
                // Begin/End calls never builds this delegate.
                this.ICProductAvailByWhseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductAvailByWhseOperationCompleted);
            }
            // Returns immediately. The result arrives only through the
            // ICProductAvailByWhseCompleted event, which fires once per call.
            this.InvokeAsync("ICProductAvailByWhse", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICProductAvailByWhseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base-class completion into the typed event for this operation. The Results,
        /// Error, Cancelled and UserState values are passed on as received.
        /// </summary>
        private void OnICProductAvailByWhseOperationCompleted(object arg) {
            if ((this.ICProductAvailByWhseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductAvailByWhseCompleted(this, new ICProductAvailByWhseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICProductMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICProductMntResponse ICProductMnt(string connectString, string userCode, ICProductMntRequest requestObject) {
            // Same request shape as the other operations: the wrapper element holds connectString,
            // userCode and requestObject as children, in the order given here.
            object[] results = this.Invoke("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Element 0 is the deserialized ICProductMntResponse. An empty results array would
            // only be possible if the method had no return value, which it does.
            return ((ICProductMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICProductMnt(string connectString, string userCode, ICProductMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // The operation name string selects which method's attribute describes the wire
            // format, so it must stay identical to the blocking method's name.
            return this.BeginInvoke("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICProductMntResponse EndICProductMnt(System.IAsyncResult asyncResult) {
            // Collects the outcome of the matching BeginICProductMnt call. Calling End twice on
            // the same IAsyncResult is not part of this pattern.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICProductMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICProductMntAsync(string connectString, string userCode, ICProductMntRequest requestObject) {
            // Overload without a state object. Cancelling such a call by state through the base
            // class's CancelAsync is not possible, because its state is null.
            this.ICProductMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICProductMntAsync(string connectString, string userCode, ICProductMntRequest requestObject, object userState) {
            // First use creates the SendOrPostCallback that InvokeAsync will post to on
            // completion. The field keeps it for every later ICProductMnt Async call.
            if ((this.ICProductMntOperationCompleted == null)) {
                this.ICProductMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICProductMntOperationCompleted);
            }
            this.InvokeAsync("ICProductMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICProductMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the synchronization context captured when ICProductMntAsync was called, so
        /// handlers of ICProductMntCompleted run there too.
        /// </summary>
        private void OnICProductMntOperationCompleted(object arg) {
            if ((this.ICProductMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICProductMntCompleted(this, new ICProductMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICReAllocateProduct", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICReAllocateProductResponse ICReAllocateProduct(string connectString, string userCode, ICReAllocateProductRequest requestObject) {
            // Blocking ICReAllocateProduct call. The thread waits for the whole HTTP round trip,
            // so calling it from a UI thread freezes that thread until the reply or the Timeout.
            object[] results = this.Invoke("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The cast cannot fail for a successful call, because the serializer built the first
            // result from this method's return type.
            return ((ICReAllocateProductResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICReAllocateProduct(string connectString, string userCode, ICReAllocateProductRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts ICReAllocateProduct asynchronously. The returned IAsyncResult is the handle
            // that must later be given to EndICReAllocateProduct.
            return this.BeginInvoke("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICReAllocateProductResponse EndICReAllocateProduct(System.IAsyncResult asyncResult) {
            // Blocks until the request finishes if it has not yet, then returns its results or
            // rethrows its exception.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICReAllocateProductResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICReAllocateProductAsync(string connectString, string userCode, ICReAllocateProductRequest requestObject) {
            this.ICReAllocateProductAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICReAllocateProductAsync(string connectString, string userCode, ICReAllocateProductRequest requestObject, object userState) {
            // Same lazy-initialisation rule as the other operations. The field is specific to
            // ICReAllocateProduct, so callbacks for different operations never mix.
            if ((this.ICReAllocateProductOperationCompleted == null)) {
                this.ICReAllocateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICReAllocateProductOperationCompleted);
            }
            this.InvokeAsync("ICReAllocateProduct", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICReAllocateProductOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion bridge for ICReAllocateProduct. It does nothing unless the Completed event
        /// has a handler.
        /// </summary>
        private void OnICReAllocateProductOperationCompleted(object arg) {
            if ((this.ICReAllocateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICReAllocateProductCompleted(this, new ICReAllocateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICWarehouseMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICWarehouseMntResponse ICWarehouseMnt(string connectString, string userCode, ICWarehouseMntRequest requestObject) {
            // ICWarehouseMnt is sent the same way as every other operation here. Only the
            // operation name and the request and response types differ, so changes to the pattern
            // must be applied to each operation alike.
            object[] results = this.Invoke("ICWarehouseMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // The response object is returned as deserialized. This proxy does no validation or
            // post-processing of it.
            return ((ICWarehouseMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICWarehouseMnt(string connectString, string userCode, ICWarehouseMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Begin counterpart of ICWarehouseMnt. Any exception is deferred to EndICWarehouseMnt.
            return this.BeginInvoke("ICWarehouseMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICWarehouseMntResponse EndICWarehouseMnt(System.IAsyncResult asyncResult) {
            // Reads the results of the matching BeginICWarehouseMnt call. Index 0 is the
            // ICWarehouseMntResponse.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICWarehouseMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICWarehouseMntAsync(string connectString, string userCode, ICWarehouseMntRequest requestObject) {
            this.ICWarehouseMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICWarehouseMntAsync(string connectString, string userCode, ICWarehouseMntRequest requestObject, object userState) {
            // Builds the ICWarehouseMnt completion delegate once, so many overlapping Async calls
            // share a single callback.
            if ((this.ICWarehouseMntOperationCompleted == null)) {
                this.ICWarehouseMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICWarehouseMntOperationCompleted);
            }
            this.InvokeAsync("ICWarehouseMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICWarehouseMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion for ICWarehouseMnt. Subscribers should check Error and Cancelled before
        /// using the response.
        /// </summary>
        private void OnICWarehouseMntOperationCompleted(object arg) {
            if ((this.ICWarehouseMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICWarehouseMntCompleted(this, new ICWarehouseMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/JMFullJobMnt", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public JMFullJobMntResponse JMFullJobMnt(string connectString, string userCode, JMFullJobMntRequest requestObject) {
            // Blocking JMFullJobMnt call. The request object is serialized under its own element
            // inside the wrapper, after the two string parameters.
            object[] results = this.Invoke("JMFullJobMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized JMFullJobMntResponse found at index 0.
            return ((JMFullJobMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJMFullJobMnt(string connectString, string userCode, JMFullJobMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of JMFullJobMnt. Pass null for callback to poll IsCompleted or
            // wait on the handle instead.
            return this.BeginInvoke("JMFullJobMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public JMFullJobMntResponse EndJMFullJobMnt(System.IAsyncResult asyncResult) {
            // Finishes a JMFullJobMnt call started by Begin. A result from another operation's
            // Begin would fail the cast below.
            object[] results = this.EndInvoke(asyncResult);
            return ((JMFullJobMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void JMFullJobMntAsync(string connectString, string userCode, JMFullJobMntRequest requestObject) {
            this.JMFullJobMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void JMFullJobMntAsync(string connectString, string userCode, JMFullJobMntRequest requestObject, object userState) {
            // Creates the shared JMFullJobMnt completion callback on first use only.
            if ((this.JMFullJobMntOperationCompleted == null)) {
                this.JMFullJobMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJMFullJobMntOperationCompleted);
            }
            this.InvokeAsync("JMFullJobMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.JMFullJobMntOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises JMFullJobMntCompleted if anyone listens. Otherwise the outcome of the call is
        /// lost.
        /// </summary>
        private void OnJMFullJobMntOperationCompleted(object arg) {
            if ((this.JMFullJobMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.JMFullJobMntCompleted(this, new JMFullJobMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/KPGetListOfWorkOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KPGetListOfWorkOrdersResponse KPGetListOfWorkOrders(string connectString, string userCode, KPGetListOfWorkOrdersRequest requestObject) {
            // Blocking KPGetListOfWorkOrders call. The whole response is built in memory by the
            // serializer before this method returns.
            object[] results = this.Invoke("KPGetListOfWorkOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Index 0 carries the KPGetListOfWorkOrdersResponse. No out parameters occupy later
            // indexes.
            return ((KPGetListOfWorkOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginKPGetListOfWorkOrders(string connectString, string userCode, KPGetListOfWorkOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Starts KPGetListOfWorkOrders without waiting. The asyncState value comes back
            // unchanged on the IAsyncResult.
            return this.BeginInvoke("KPGetListOfWorkOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public KPGetListOfWorkOrdersResponse EndKPGetListOfWorkOrders(System.IAsyncResult asyncResult) {
            // Completes the KPGetListOfWorkOrders call and rethrows its error if it failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((KPGetListOfWorkOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void KPGetListOfWorkOrdersAsync(string connectString, string userCode, KPGetListOfWorkOrdersRequest requestObject) {
            this.KPGetListOfWorkOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void KPGetListOfWorkOrdersAsync(string connectString, string userCode, KPGetListOfWorkOrdersRequest requestObject, object userState) {
            // One completion delegate per instance for this operation, created the first time the
            // Async form is used.
            if ((this.KPGetListOfWorkOrdersOperationCompleted == null)) {
                this.KPGetListOfWorkOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKPGetListOfWorkOrdersOperationCompleted);
            }
            this.InvokeAsync("KPGetListOfWorkOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.KPGetListOfWorkOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the KPGetListOfWorkOrders result to subscribers through the typed event args,
        /// carrying the caller's userState.
        /// </summary>
        private void OnKPGetListOfWorkOrdersOperationCompleted(object arg) {
            if ((this.KPGetListOfWorkOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KPGetListOfWorkOrdersCompleted(this, new KPGetListOfWorkOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/KPGetSingleWorkOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KPGetSingleWorkOrderResponse KPGetSingleWorkOrder(string connectString, string userCode, KPGetSingleWorkOrderRequest requestObject) {
            // Blocking KPGetSingleWorkOrder call, built from this method's attribute: wrapped
            // literal body in the Infor.WS namespace.
            object[] results = this.Invoke("KPGetSingleWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized KPGetSingleWorkOrderResponse.
            return ((KPGetSingleWorkOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginKPGetSingleWorkOrder(string connectString, string userCode, KPGetSingleWorkOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("KPGetSingleWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public KPGetSingleWorkOrderResponse EndKPGetSingleWorkOrder(System.IAsyncResult asyncResult) {
            // Ends the asynchronous KPGetSingleWorkOrder call. Exceptions from the request appear
            // here.
            object[] results = this.EndInvoke(asyncResult);
            return ((KPGetSingleWorkOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void KPGetSingleWorkOrderAsync(string connectString, string userCode, KPGetSingleWorkOrderRequest requestObject) {
            this.KPGetSingleWorkOrderAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void KPGetSingleWorkOrderAsync(string connectString, string userCode, KPGetSingleWorkOrderRequest requestObject, object userState) {
            // Lazy creation of the KPGetSingleWorkOrder completion callback, reused by later Async
            // calls on this instance.
            if ((this.KPGetSingleWorkOrderOperationCompleted == null)) {
                this.KPGetSingleWorkOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnKPGetSingleWorkOrderOperationCompleted);
            }
            this.InvokeAsync("KPGetSingleWorkOrder", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.KPGetSingleWorkOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises KPGetSingleWorkOrderCompleted on the captured context when a handler is attached.
        /// </summary>
        private void OnKPGetSingleWorkOrderOperationCompleted(object arg) {
            if ((this.KPGetSingleWorkOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.KPGetSingleWorkOrderCompleted(this, new KPGetSingleWorkOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/Login", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginResponse Login(string connectString, string userCode, LoginRequest requestObject) {
            // Login is sent exactly like the other operations, with connectString and userCode
            // alongside the request object. The method itself stores nothing from the reply, so
            // any value the caller needs from it must be kept by the caller.
            object[] results = this.Invoke("Login", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized LoginResponse from index 0.
            return ((LoginResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogin(string connectString, string userCode, LoginRequest requestObject, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of Login. The reply must be collected with EndLogin using the
            // returned IAsyncResult.
            return this.BeginInvoke("Login", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public LoginResponse EndLogin(System.IAsyncResult asyncResult) {
            // Waits for and returns the Login outcome, rethrowing any fault or transport error.
            object[] results = this.EndInvoke(asyncResult);
            return ((LoginResponse)(results[0]));
        }
        
        /// <remarks/>
        public void LoginAsync(string connectString, string userCode, LoginRequest requestObject) {
            this.LoginAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string connectString, string userCode, LoginRequest requestObject, object userState) {
            // Builds the Login completion delegate only once per instance.
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            this.InvokeAsync("Login", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises LoginCompleted with the typed args. A failed login call shows up in Error, not as
        /// an exception here.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/Logoff", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LogoffResponse Logoff(string connectString, string userCode, LogoffRequest requestObject) {
            // Logoff uses the same three-argument request shape as every other operation here,
            // with no special handling in the proxy.
            object[] results = this.Invoke("Logoff", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the LogoffResponse at index 0.
            return ((LogoffResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogoff(string connectString, string userCode, LogoffRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Logoff", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public LogoffResponse EndLogoff(System.IAsyncResult asyncResult) {
            // Completes an asynchronous Logoff, rethrowing any error from the request.
            object[] results = this.EndInvoke(asyncResult);
            return ((LogoffResponse)(results[0]));
        }
        
        /// <remarks/>
        public void LogoffAsync(string connectString, string userCode, LogoffRequest requestObject) {
            this.LogoffAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void LogoffAsync(string connectString, string userCode, LogoffRequest requestObject, object userState) {
            // Lazy one-time creation of the Logoff completion delegate.
            if ((this.LogoffOperationCompleted == null)) {
                this.LogoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoffOperationCompleted);
            }
            this.InvokeAsync("Logoff", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.LogoffOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the Logoff completion to LogoffCompleted subscribers, if there are any.
        /// </summary>
        private void OnLogoffOperationCompleted(object arg) {
            if ((this.LogoffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogoffCompleted(this, new LogoffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDGetAvailablePriceLists", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetAvailablePriceListsResponse MDDGetAvailablePriceLists(string connectString, string userCode, MDDGetAvailablePriceListsRequest requestObject) {
            // Blocking MDDGetAvailablePriceLists call. The SOAPAction header is taken from the
            // attribute on this method.
            object[] results = this.Invoke("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized MDDGetAvailablePriceListsResponse.
            return ((MDDGetAvailablePriceListsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDGetAvailablePriceLists(string connectString, string userCode, MDDGetAvailablePriceListsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDGetAvailablePriceListsResponse EndMDDGetAvailablePriceLists(System.IAsyncResult asyncResult) {
            // Ends the asynchronous MDDGetAvailablePriceLists call and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetAvailablePriceListsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDGetAvailablePriceListsAsync(string connectString, string userCode, MDDGetAvailablePriceListsRequest requestObject) {
            this.MDDGetAvailablePriceListsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDGetAvailablePriceListsAsync(string connectString, string userCode, MDDGetAvailablePriceListsRequest requestObject, object userState) {
            // Creates the MDDGetAvailablePriceLists completion callback on the first Async call
            // only.
            if ((this.MDDGetAvailablePriceListsOperationCompleted == null)) {
                this.MDDGetAvailablePriceListsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetAvailablePriceListsOperationCompleted);
            }
            this.InvokeAsync("MDDGetAvailablePriceLists", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDGetAvailablePriceListsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MDDGetAvailablePriceListsCompleted with the results, error, cancelled flag and
        /// userState of the call.
        /// </summary>
        private void OnMDDGetAvailablePriceListsOperationCompleted(object arg) {
            if ((this.MDDGetAvailablePriceListsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDGetAvailablePriceListsCompleted(this, new MDDGetAvailablePriceListsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDGetMainUpdates", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetMainUpdatesResponse MDDGetMainUpdates(string connectString, string userCode, MDDGetMainUpdatesRequest requestObject) {
            // Blocking MDDGetMainUpdates call, which waits for the full reply before returning.
            object[] results = this.Invoke("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized MDDGetMainUpdatesResponse at index 0.
            return ((MDDGetMainUpdatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDGetMainUpdates(string connectString, string userCode, MDDGetMainUpdatesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDGetMainUpdatesResponse EndMDDGetMainUpdates(System.IAsyncResult asyncResult) {
            // Ends an asynchronous MDDGetMainUpdates call, returning its response or rethrowing
            // its error.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetMainUpdatesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDGetMainUpdatesAsync(string connectString, string userCode, MDDGetMainUpdatesRequest requestObject) {
            this.MDDGetMainUpdatesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDGetMainUpdatesAsync(string connectString, string userCode, MDDGetMainUpdatesRequest requestObject, object userState) {
            // Lazy one-time creation of the MDDGetMainUpdates completion callback.
            if ((this.MDDGetMainUpdatesOperationCompleted == null)) {
                this.MDDGetMainUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetMainUpdatesOperationCompleted);
            }
            this.InvokeAsync("MDDGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDGetMainUpdatesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises MDDGetMainUpdatesCompleted if a handler is attached.
        /// </summary>
        private void OnMDDGetMainUpdatesOperationCompleted(object arg) {
            if ((this.MDDGetMainUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MDDGetMainUpdatesCompleted(this, new MDDGetMainUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/MDDGetRecordDeletions", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MDDGetRecordDeletionsResponse MDDGetRecordDeletions(string connectString, string userCode, MDDGetRecordDeletionsRequest requestObject) {
            // Blocking MDDGetRecordDeletions call, following the same wrapped literal request
            // pattern as every operation here.
            object[] results = this.Invoke("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            // Returns the deserialized MDDGetRecordDeletionsResponse.
            return ((MDDGetRecordDeletionsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginMDDGetRecordDeletions(string connectString, string userCode, MDDGetRecordDeletionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public MDDGetRecordDeletionsResponse EndMDDGetRecordDeletions(System.IAsyncResult asyncResult) {
            // Completes the MDDGetRecordDeletions call started by Begin. The cast on the next line
            // requires a matching IAsyncResult.
            object[] results = this.EndInvoke(asyncResult);
            return ((MDDGetRecordDeletionsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void MDDGetRecordDeletionsAsync(string connectString, string userCode, MDDGetRecordDeletionsRequest requestObject) {
            this.MDDGetRecordDeletionsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void MDDGetRecordDeletionsAsync(string connectString, string userCode, MDDGetRecordDeletionsRequest requestObject, object userState) {
            // Creates the MDDGetRecordDeletions completion delegate once and reuses it afterwards.
            if ((this.MDDGetRecordDeletionsOperationCompleted == null)) {
                this.MDDGetRecordDeletionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMDDGetRecordDeletionsOperationCompleted);
            }
            // Posts completion to OnMDDGetRecordDeletionsOperationCompleted on the captured
            // context. userState comes back in the event args and identifies this call to
            // CancelAsync.
            this.InvokeAsync("MDDGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.MDDGetRecordDeletionsOperationCompleted, userState);
        }
    }
}
