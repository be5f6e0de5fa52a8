/*
 * Adds blocking, Begin/End and event-based client calls for thirteen SOAP operations to the
 * partial SxApiService proxy, and a completion handler for one more operation. Every form packs
 * the connection string, user code and request object into an object array in that order and hands
 * it to the SoapHttpClientProtocol base, which serializes the request, sends it and returns the
 * deserialized reply. The first element of that reply is cast to the operation's response type.
 * The event-based form caches one SendOrPostCallback per operation in a class field. The base
 * class calls it with InvokeCompletedEventArgs when the call ends, and a private handler rewraps
 * those values into the operation's own completed args and raises its event if anyone has
 * subscribed.
 */
namespace Jalnotec.WIS.Sx.Sx60
{
	using System.Web.Services;
	using System.ComponentModel;
	using System.Web.Services.Protocols;
	
	
	public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

	    /// <summary>
	    /// Completion handler for the event-based OEGetListofOrdersV4 call. It is reached through
	    /// the callback that InvokeAsync posts once the reply, a fault or a cancellation arrives.
	    /// </summary>
	    private void OnOEGetListofOrdersV4OperationCompleted(object arg) {
	        // When nothing is attached to the event, the outcome is dropped here, including any
	        // Error, so a failed call gives no sign at all.
	        if ((this.OEGetListofOrdersV4Completed != null)) {
	            // The cast holds because InvokeAsync always passes an InvokeCompletedEventArgs to
	            // the SendOrPostCallback it was given.
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Results, Error, Cancelled and UserState are passed on unchanged, so subscribers
	            // see the same outcome and the state object they supplied when starting the call.
	            this.OEGetListofOrdersV4Completed(this, new OEGetListofOrdersV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetOrderCounts", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetOrderCountsResponse OEGetOrderCounts(string connectString, string userCode, OEGetOrderCountsRequest requestObject) {
	        // Invoke finds this method by the name string and reads its SoapDocumentMethod
	        // attribute, so the string must stay equal to the C# method name. The call blocks
	        // until the reply arrives and throws a SoapException if the server returns a fault.
	        object[] results = this.Invoke("OEGetOrderCounts", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Element 0 of results holds the return value. This operation has no out parameters,
	        // so no further elements are read.
	        return ((OEGetOrderCountsResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetOrderCounts(string connectString, string userCode, OEGetOrderCountsRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts the same request and returns at once. The returned IAsyncResult must later be
	        // handed to EndOEGetOrderCounts, either from the callback or after waiting on its
	        // AsyncWaitHandle.
	        return this.BeginInvoke("OEGetOrderCounts", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetOrderCountsResponse EndOEGetOrderCounts(System.IAsyncResult asyncResult) {
	        // EndInvoke waits if the call is still running and rethrows any transport or SOAP
	        // fault. Errors from the Begin call therefore surface only at this point.
	        object[] results = this.EndInvoke(asyncResult);
	        // The cast assumes asyncResult came from BeginOEGetOrderCounts. A handle from another
	        // operation's Begin method carries that operation's response type instead.
	        return ((OEGetOrderCountsResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsAsync(string connectString, string userCode, OEGetOrderCountsRequest requestObject) {
	        // Passes null as userState, so the completed args of calls made through this overload
	        // carry no state that could tell concurrent calls apart.
	        this.OEGetOrderCountsAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsAsync(string connectString, string userCode, OEGetOrderCountsRequest requestObject, object userState) {
	        // The delegate is built on first use and kept in the field, so later calls reuse one
	        // instance instead of allocating a new one each time.
	        if ((this.OEGetOrderCountsOperationCompleted == null)) {
	            this.OEGetOrderCountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsOperationCompleted);
	        }
	        // InvokeAsync captures the caller's synchronization context and later posts the
	        // callback through it. When started from a UI thread, the Completed event is therefore
	        // raised back on that thread.
	        this.InvokeAsync("OEGetOrderCounts", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetOrderCountsOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Runs when OEGetOrderCounts finishes, whether it succeeded, failed or was cancelled. All
	    /// three outcomes arrive in the same args object.
	    /// </summary>
	    private void OnOEGetOrderCountsOperationCompleted(object arg) {
	        // With no subscriber nothing is raised, so a fault from a call started with
	        // OEGetOrderCountsAsync goes unseen.
	        if ((this.OEGetOrderCountsCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Subscribers must check Error and Cancelled before using the response, because a
	            // failed call still reaches this line.
	            this.OEGetOrderCountsCompleted(this, new OEGetOrderCountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetOrderCountsByCategory", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetOrderCountsByCategoryResponse OEGetOrderCountsByCategory(string connectString, string userCode, OEGetOrderCountsByCategoryRequest requestObject) {
	        // The array is matched to the method's parameters by position during serialization.
	        // Reordering its elements would send each value under the wrong element name.
	        object[] results = this.Invoke("OEGetOrderCountsByCategory", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // A reply carrying a different type than OEGetOrderCountsByCategoryResponse would fail
	        // here with an InvalidCastException rather than in the base class.
	        return ((OEGetOrderCountsByCategoryResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetOrderCountsByCategory(string connectString, string userCode, OEGetOrderCountsByCategoryRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Uses the same operation name as the blocking call. The Begin method carries no
	        // SoapDocumentMethod attribute of its own, so it relies on the one on
	        // OEGetOrderCountsByCategory.
	        return this.BeginInvoke("OEGetOrderCountsByCategory", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetOrderCountsByCategoryResponse EndOEGetOrderCountsByCategory(System.IAsyncResult asyncResult) {
	        // Blocks the calling thread until the request completes. Calling it from the
	        // AsyncCallback avoids that wait, because by then the call has finished.
	        object[] results = this.EndInvoke(asyncResult);
	        // Same cast as the blocking form, so both paths yield one response type for the caller
	        // to handle.
	        return ((OEGetOrderCountsByCategoryResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryAsync(string connectString, string userCode, OEGetOrderCountsByCategoryRequest requestObject) {
	        // Forwards to the overload with userState, so both overloads share one path and one
	        // cached callback.
	        this.OEGetOrderCountsByCategoryAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryAsync(string connectString, string userCode, OEGetOrderCountsByCategoryRequest requestObject, object userState) {
	        // Each operation has its own callback field, so completions of this operation never
	        // reach another operation's handler even when several calls run at once.
	        if ((this.OEGetOrderCountsByCategoryOperationCompleted == null)) {
	            this.OEGetOrderCountsByCategoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryOperationCompleted);
	        }
	        // The userState given here comes back unchanged in the completed args. That is how a
	        // caller matches a reply to the request that started it.
	        this.InvokeAsync("OEGetOrderCountsByCategory", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetOrderCountsByCategoryOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Bridges the base class's generic completion notice to the event typed for
	    /// OEGetOrderCountsByCategory.
	    /// </summary>
	    private void OnOEGetOrderCountsByCategoryOperationCompleted(object arg) {
	        // Reads the event field at call time. A handler removed before the reply arrives will
	        // therefore not be called.
	        if ((this.OEGetOrderCountsByCategoryCompleted != null)) {
	            // The cast relies on InvokeAsync's contract of passing InvokeCompletedEventArgs as
	            // the callback argument.
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Builds the typed args from the generic ones. The response itself stays inside
	            // Results until the typed args expose it.
	            this.OEGetOrderCountsByCategoryCompleted(this, new OEGetOrderCountsByCategoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetOrderCountsByCategoryV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetOrderCountsByCategoryV2Response OEGetOrderCountsByCategoryV2(string connectString, string userCode, OEGetOrderCountsByCategoryV2Request requestObject) {
	        // Same request shape as the earlier category call, with its own V2 request type and
	        // its own operation name under the shared request and response namespace.
	        object[] results = this.Invoke("OEGetOrderCountsByCategoryV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Returns whatever object the base class deserialized from the V2 response element.
	        return ((OEGetOrderCountsByCategoryV2Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetOrderCountsByCategoryV2(string connectString, string userCode, OEGetOrderCountsByCategoryV2Request requestObject, System.AsyncCallback callback, object asyncState) {
	        // The callback and asyncState are stored in the returned IAsyncResult, and the
	        // callback is called with it once the reply is ready.
	        return this.BeginInvoke("OEGetOrderCountsByCategoryV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetOrderCountsByCategoryV2Response EndOEGetOrderCountsByCategoryV2(System.IAsyncResult asyncResult) {
	        // Must be called exactly once for each BeginOEGetOrderCountsByCategoryV2 handle, so
	        // that the result and any exception are collected.
	        object[] results = this.EndInvoke(asyncResult);
	        // The cast is only valid for a handle from the matching V2 Begin method.
	        return ((OEGetOrderCountsByCategoryV2Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryV2Async(string connectString, string userCode, OEGetOrderCountsByCategoryV2Request requestObject) {
	        // The null userState makes this overload suited to one call at a time, because results
	        // cannot be told apart by state.
	        this.OEGetOrderCountsByCategoryV2Async(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryV2Async(string connectString, string userCode, OEGetOrderCountsByCategoryV2Request requestObject, object userState) {
	        // Lazy set-up of the delegate. If two threads race here, both create equal delegates
	        // and either one is fine to keep.
	        if ((this.OEGetOrderCountsByCategoryV2OperationCompleted == null)) {
	            this.OEGetOrderCountsByCategoryV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryV2OperationCompleted);
	        }
	        // Returns before any network work completes. The result is delivered only through the
	        // OEGetOrderCountsByCategoryV2Completed event.
	        this.InvokeAsync("OEGetOrderCountsByCategoryV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetOrderCountsByCategoryV2OperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Completion path for the V2 category call, reached on the context captured when
	    /// OEGetOrderCountsByCategoryV2Async was called.
	    /// </summary>
	    private void OnOEGetOrderCountsByCategoryV2OperationCompleted(object arg) {
	        // Skips all work when there are no listeners, so nothing is allocated for an
	        // unobserved call.
	        if ((this.OEGetOrderCountsByCategoryV2Completed != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Passes cancellation on as well. A call stopped through the base class's cancel
	            // support arrives here with Cancelled set.
	            this.OEGetOrderCountsByCategoryV2Completed(this, new OEGetOrderCountsByCategoryV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetOrderCountsByCategoryV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetOrderCountsByCategoryV3Response OEGetOrderCountsByCategoryV3(string connectString, string userCode, OEGetOrderCountsByCategoryV3Request requestObject) {
	        // The V3 request type goes in the third slot. The server-side element names come from
	        // the parameter names of this method.
	        object[] results = this.Invoke("OEGetOrderCountsByCategoryV3", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Response from the V3 element. The return value is always taken from the first slot
	        // of results.
	        return ((OEGetOrderCountsByCategoryV3Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetOrderCountsByCategoryV3(string connectString, string userCode, OEGetOrderCountsByCategoryV3Request requestObject, System.AsyncCallback callback, object asyncState) {
	        // Non-blocking twin of OEGetOrderCountsByCategoryV3. Like every form here, it sends
	        // connectString and userCode with each call rather than storing them on the proxy.
	        return this.BeginInvoke("OEGetOrderCountsByCategoryV3", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetOrderCountsByCategoryV3Response EndOEGetOrderCountsByCategoryV3(System.IAsyncResult asyncResult) {
	        // EndInvoke rethrows faults wrapped the same way as the blocking Invoke, so error
	        // handling can be shared between the two paths.
	        object[] results = this.EndInvoke(asyncResult);
	        // Pairs only with BeginOEGetOrderCountsByCategoryV3.
	        return ((OEGetOrderCountsByCategoryV3Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryV3Async(string connectString, string userCode, OEGetOrderCountsByCategoryV3Request requestObject) {
	        // Shorthand overload: no user state is attached to the operation.
	        this.OEGetOrderCountsByCategoryV3Async(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsByCategoryV3Async(string connectString, string userCode, OEGetOrderCountsByCategoryV3Request requestObject, object userState) {
	        // The field stays null until the first event-based V3 call, so the blocking and
	        // Begin/End forms never touch it.
	        if ((this.OEGetOrderCountsByCategoryV3OperationCompleted == null)) {
	            this.OEGetOrderCountsByCategoryV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsByCategoryV3OperationCompleted);
	        }
	        // The cached delegate is handed to the base class, which posts it, not the caller's
	        // event, once the reply is ready.
	        this.InvokeAsync("OEGetOrderCountsByCategoryV3", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetOrderCountsByCategoryV3OperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Rewraps the V3 outcome into OEGetOrderCountsByCategoryV3CompletedEventArgs for
	    /// subscribers.
	    /// </summary>
	    private void OnOEGetOrderCountsByCategoryV3OperationCompleted(object arg) {
	        // An unsubscribed event means the outcome is discarded, including errors.
	        if ((this.OEGetOrderCountsByCategoryV3Completed != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // The sender is this proxy instance, so one handler can serve several proxies and
	            // still tell them apart.
	            this.OEGetOrderCountsByCategoryV3Completed(this, new OEGetOrderCountsByCategoryV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetOrderCountsV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetOrderCountsV2Response OEGetOrderCountsV2(string connectString, string userCode, OEGetOrderCountsV2Request requestObject) {
	        // Blocking V2 order-count call. Like the others, it needs Url and any credentials
	        // already set on the proxy through the base class.
	        object[] results = this.Invoke("OEGetOrderCountsV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Cast to the V2 response type. A null response element would pass through as null.
	        return ((OEGetOrderCountsV2Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetOrderCountsV2(string connectString, string userCode, OEGetOrderCountsV2Request requestObject, System.AsyncCallback callback, object asyncState) {
	        // Begin form of OEGetOrderCountsV2. The asyncState is returned unchanged through
	        // IAsyncResult.AsyncState.
	        return this.BeginInvoke("OEGetOrderCountsV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetOrderCountsV2Response EndOEGetOrderCountsV2(System.IAsyncResult asyncResult) {
	        // Collects the V2 result and rethrows any failure recorded while the request ran.
	        object[] results = this.EndInvoke(asyncResult);
	        // Valid only for a handle from BeginOEGetOrderCountsV2.
	        return ((OEGetOrderCountsV2Response)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsV2Async(string connectString, string userCode, OEGetOrderCountsV2Request requestObject) {
	        // Delegates with null state to the full overload.
	        this.OEGetOrderCountsV2Async(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetOrderCountsV2Async(string connectString, string userCode, OEGetOrderCountsV2Request requestObject, object userState) {
	        // Creates the callback only once per proxy instance for this operation.
	        if ((this.OEGetOrderCountsV2OperationCompleted == null)) {
	            this.OEGetOrderCountsV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetOrderCountsV2OperationCompleted);
	        }
	        // Event-based V2 start. The result arrives later through OEGetOrderCountsV2Completed,
	        // not as a return value.
	        this.InvokeAsync("OEGetOrderCountsV2", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetOrderCountsV2OperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Reached on the captured context once the V2 call ends in any way.
	    /// </summary>
	    private void OnOEGetOrderCountsV2OperationCompleted(object arg) {
	        // Nothing happens without subscribers, so callers of OEGetOrderCountsV2Async must
	        // attach the handler before starting the call.
	        if ((this.OEGetOrderCountsV2Completed != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Passes the outcome and the caller's state on to the V2 completed args.
	            this.OEGetOrderCountsV2Completed(this, new OEGetOrderCountsV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetShopListPastSales", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetShopListPastSalesResponse OEGetShopListPastSales(string connectString, string userCode, OEGetShopListPastSalesRequest requestObject) {
	        // Sends the shop-list request. A SOAP fault from the server becomes a SoapException
	        // thrown from this line.
	        object[] results = this.Invoke("OEGetShopListPastSales", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // First result slot cast to OEGetShopListPastSalesResponse.
	        return ((OEGetShopListPastSalesResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetShopListPastSales(string connectString, string userCode, OEGetShopListPastSalesRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts the shop-list call in the background and ties the callback and state to the
	        // returned handle.
	        return this.BeginInvoke("OEGetShopListPastSales", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetShopListPastSalesResponse EndOEGetShopListPastSales(System.IAsyncResult asyncResult) {
	        // Waits for and collects the shop-list reply, rethrowing any failure.
	        object[] results = this.EndInvoke(asyncResult);
	        // The cast requires the handle from BeginOEGetShopListPastSales.
	        return ((OEGetShopListPastSalesResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetShopListPastSalesAsync(string connectString, string userCode, OEGetShopListPastSalesRequest requestObject) {
	        // Calls the state-taking overload with null.
	        this.OEGetShopListPastSalesAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetShopListPastSalesAsync(string connectString, string userCode, OEGetShopListPastSalesRequest requestObject, object userState) {
	        // First event-based shop-list call creates the callback, and every later call reuses
	        // it.
	        if ((this.OEGetShopListPastSalesOperationCompleted == null)) {
	            this.OEGetShopListPastSalesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetShopListPastSalesOperationCompleted);
	        }
	        // The base class tracks this pending call under userState until it completes or is
	        // cancelled.
	        this.InvokeAsync("OEGetShopListPastSales", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetShopListPastSalesOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Turns the generic completion notice into OEGetShopListPastSalesCompletedEventArgs.
	    /// </summary>
	    private void OnOEGetShopListPastSalesOperationCompleted(object arg) {
	        // With no listener, the reply and any error are dropped.
	        if ((this.OEGetShopListPastSalesCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Subscribers get the exact userState object passed to
	            // OEGetShopListPastSalesAsync.
	            this.OEGetShopListPastSalesCompleted(this, new OEGetShopListPastSalesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetSingleBatchOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetSingleBatchOrderResponse OEGetSingleBatchOrder(string connectString, string userCode, OEGetSingleBatchOrderRequest requestObject) {
	        // Blocking request for a single batch order. The argument order matches the other
	        // operations, so callers can build the request the same way.
	        object[] results = this.Invoke("OEGetSingleBatchOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Return value from results[0], typed as the batch-order response.
	        return ((OEGetSingleBatchOrderResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetSingleBatchOrder(string connectString, string userCode, OEGetSingleBatchOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // APM start for the batch-order call. EndOEGetSingleBatchOrder must be called later to
	        // collect the result.
	        return this.BeginInvoke("OEGetSingleBatchOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetSingleBatchOrderResponse EndOEGetSingleBatchOrder(System.IAsyncResult asyncResult) {
	        // Rethrows the batch-order call's failure, if any, on the thread that calls End.
	        object[] results = this.EndInvoke(asyncResult);
	        // Cast valid only for a BeginOEGetSingleBatchOrder handle.
	        return ((OEGetSingleBatchOrderResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetSingleBatchOrderAsync(string connectString, string userCode, OEGetSingleBatchOrderRequest requestObject) {
	        // No user state is attached to calls made through this overload.
	        this.OEGetSingleBatchOrderAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetSingleBatchOrderAsync(string connectString, string userCode, OEGetSingleBatchOrderRequest requestObject, object userState) {
	        // The delegate is cached in its own field, separate from the single-order one, so the
	        // two operations' completions stay apart.
	        if ((this.OEGetSingleBatchOrderOperationCompleted == null)) {
	            this.OEGetSingleBatchOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleBatchOrderOperationCompleted);
	        }
	        // Batch-order call started event-style. Completion goes to
	        // OnOEGetSingleBatchOrderOperationCompleted.
	        this.InvokeAsync("OEGetSingleBatchOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetSingleBatchOrderOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Handler for batch-order completion, run through the captured synchronization context.
	    /// </summary>
	    private void OnOEGetSingleBatchOrderOperationCompleted(object arg) {
	        // An empty event drops the result.
	        if ((this.OEGetSingleBatchOrderCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Wraps the base args in the batch-order completed type without inspecting Error
	            // first, so subscribers see failures too.
	            this.OEGetSingleBatchOrderCompleted(this, new OEGetSingleBatchOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetSingleOrder", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public OEGetSingleOrderResponse OEGetSingleOrder(string connectString, string userCode, OEGetSingleOrderRequest requestObject) {
	        // Blocking single-order lookup. The method name string drives the lookup of the SOAP
	        // action and element names.
	        object[] results = this.Invoke("OEGetSingleOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Cast of the first result to OEGetSingleOrderResponse.
	        return ((OEGetSingleOrderResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginOEGetSingleOrder(string connectString, string userCode, OEGetSingleOrderRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts the single-order call without blocking.
	        return this.BeginInvoke("OEGetSingleOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public OEGetSingleOrderResponse EndOEGetSingleOrder(System.IAsyncResult asyncResult) {
	        // Ends the single-order call and surfaces any fault from it.
	        object[] results = this.EndInvoke(asyncResult);
	        // Expects the handle from BeginOEGetSingleOrder.
	        return ((OEGetSingleOrderResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void OEGetSingleOrderAsync(string connectString, string userCode, OEGetSingleOrderRequest requestObject) {
	        // Forwards with null state.
	        this.OEGetSingleOrderAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void OEGetSingleOrderAsync(string connectString, string userCode, OEGetSingleOrderRequest requestObject, object userState) {
	        // Lazily creates and caches the single-order completion delegate.
	        if ((this.OEGetSingleOrderOperationCompleted == null)) {
	            this.OEGetSingleOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetSingleOrderOperationCompleted);
	        }
	        // Event-based single-order start. Its userState is handed back in
	        // OEGetSingleOrderCompleted.
	        this.InvokeAsync("OEGetSingleOrder", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.OEGetSingleOrderOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Dispatches the single-order outcome to subscribers.
	    /// </summary>
	    private void OnOEGetSingleOrderOperationCompleted(object arg) {
	        // Drops the outcome when nobody listens.
	        if ((this.OEGetSingleOrderCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Builds OEGetSingleOrderCompletedEventArgs from the four generic values.
	            this.OEGetSingleOrderCompleted(this, new OEGetSingleOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/APGetShipFmList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public APGetShipFmListResponse APGetShipFmList(string connectString, string userCode, APGetShipFmListRequest requestObject) {
	        // Blocking APGetShipFmList call, built like the order operations but with its own
	        // request and response types.
	        object[] results = this.Invoke("APGetShipFmList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // First result cast to APGetShipFmListResponse.
	        return ((APGetShipFmListResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginAPGetShipFmList(string connectString, string userCode, APGetShipFmListRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts the APGetShipFmList call and returns its handle at once.
	        return this.BeginInvoke("APGetShipFmList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public APGetShipFmListResponse EndAPGetShipFmList(System.IAsyncResult asyncResult) {
	        // Collects the APGetShipFmList reply or rethrows its fault.
	        object[] results = this.EndInvoke(asyncResult);
	        // Only a handle from BeginAPGetShipFmList fits this cast.
	        return ((APGetShipFmListResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void APGetShipFmListAsync(string connectString, string userCode, APGetShipFmListRequest requestObject) {
	        // Null-state shorthand.
	        this.APGetShipFmListAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void APGetShipFmListAsync(string connectString, string userCode, APGetShipFmListRequest requestObject, object userState) {
	        // Builds the APGetShipFmList completion delegate on first use.
	        if ((this.APGetShipFmListOperationCompleted == null)) {
	            this.APGetShipFmListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetShipFmListOperationCompleted);
	        }
	        // Event-based APGetShipFmList start. The reply arrives through
	        // APGetShipFmListCompleted.
	        this.InvokeAsync("APGetShipFmList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.APGetShipFmListOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Relays APGetShipFmList completion to the typed event.
	    /// </summary>
	    private void OnAPGetShipFmListOperationCompleted(object arg) {
	        // No subscribers means no notification and no error report.
	        if ((this.APGetShipFmListCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Passes the generic outcome on into APGetShipFmListCompletedEventArgs.
	            this.APGetShipFmListCompleted(this, new APGetShipFmListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/APGetVendorDataEDI", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public APGetVendorDataEDIResponse APGetVendorDataEDI(string connectString, string userCode, APGetVendorDataEDIRequest requestObject) {
	        // Blocking APGetVendorDataEDI call. Like every blocking form here, it ties up the
	        // calling thread for the whole round trip.
	        object[] results = this.Invoke("APGetVendorDataEDI", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Result slot 0 cast to the EDI vendor-data response.
	        return ((APGetVendorDataEDIResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginAPGetVendorDataEDI(string connectString, string userCode, APGetVendorDataEDIRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Begin form of APGetVendorDataEDI.
	        return this.BeginInvoke("APGetVendorDataEDI", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public APGetVendorDataEDIResponse EndAPGetVendorDataEDI(System.IAsyncResult asyncResult) {
	        // End form. It waits if needed and rethrows faults.
	        object[] results = this.EndInvoke(asyncResult);
	        // Pairs with BeginAPGetVendorDataEDI only.
	        return ((APGetVendorDataEDIResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataEDIAsync(string connectString, string userCode, APGetVendorDataEDIRequest requestObject) {
	        // Null-state forwarding overload.
	        this.APGetVendorDataEDIAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataEDIAsync(string connectString, string userCode, APGetVendorDataEDIRequest requestObject, object userState) {
	        // One cached delegate per proxy for the APGetVendorDataEDI completions.
	        if ((this.APGetVendorDataEDIOperationCompleted == null)) {
	            this.APGetVendorDataEDIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataEDIOperationCompleted);
	        }
	        // Event-based APGetVendorDataEDI start.
	        this.InvokeAsync("APGetVendorDataEDI", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.APGetVendorDataEDIOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Typed relay for APGetVendorDataEDI completion.
	    /// </summary>
	    private void OnAPGetVendorDataEDIOperationCompleted(object arg) {
	        // Unobserved completions are discarded.
	        if ((this.APGetVendorDataEDICompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Subscribers receive this proxy as sender and the original userState.
	            this.APGetVendorDataEDICompleted(this, new APGetVendorDataEDICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/APGetVendorDataGeneral", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public APGetVendorDataGeneralResponse APGetVendorDataGeneral(string connectString, string userCode, APGetVendorDataGeneralRequest requestObject) {
	        // Blocking APGetVendorDataGeneral call.
	        object[] results = this.Invoke("APGetVendorDataGeneral", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Cast to APGetVendorDataGeneralResponse.
	        return ((APGetVendorDataGeneralResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginAPGetVendorDataGeneral(string connectString, string userCode, APGetVendorDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts APGetVendorDataGeneral without blocking.
	        return this.BeginInvoke("APGetVendorDataGeneral", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public APGetVendorDataGeneralResponse EndAPGetVendorDataGeneral(System.IAsyncResult asyncResult) {
	        // Collects the APGetVendorDataGeneral result or its exception.
	        object[] results = this.EndInvoke(asyncResult);
	        // Requires the handle from the matching Begin method.
	        return ((APGetVendorDataGeneralResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataGeneralAsync(string connectString, string userCode, APGetVendorDataGeneralRequest requestObject) {
	        // Forwards with a null userState.
	        this.APGetVendorDataGeneralAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataGeneralAsync(string connectString, string userCode, APGetVendorDataGeneralRequest requestObject, object userState) {
	        // Lazy, cached completion delegate for APGetVendorDataGeneral.
	        if ((this.APGetVendorDataGeneralOperationCompleted == null)) {
	            this.APGetVendorDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataGeneralOperationCompleted);
	        }
	        // Event-based start. The outcome arrives on the captured context.
	        this.InvokeAsync("APGetVendorDataGeneral", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.APGetVendorDataGeneralOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Relays the APGetVendorDataGeneral outcome.
	    /// </summary>
	    private void OnAPGetVendorDataGeneralOperationCompleted(object arg) {
	        // Skipped when no handler is attached.
	        if ((this.APGetVendorDataGeneralCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Wraps the outcome in APGetVendorDataGeneralCompletedEventArgs.
	            this.APGetVendorDataGeneralCompleted(this, new APGetVendorDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/APGetVendorDataOrdering", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public APGetVendorDataOrderingResponse APGetVendorDataOrdering(string connectString, string userCode, APGetVendorDataOrderingRequest requestObject) {
	        // Blocking APGetVendorDataOrdering call.
	        object[] results = this.Invoke("APGetVendorDataOrdering", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Cast of slot 0 to APGetVendorDataOrderingResponse.
	        return ((APGetVendorDataOrderingResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginAPGetVendorDataOrdering(string connectString, string userCode, APGetVendorDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Begin form. Callback and state travel with the handle.
	        return this.BeginInvoke("APGetVendorDataOrdering", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public APGetVendorDataOrderingResponse EndAPGetVendorDataOrdering(System.IAsyncResult asyncResult) {
	        // End form. Rethrows failures from the request.
	        object[] results = this.EndInvoke(asyncResult);
	        // Valid only with a BeginAPGetVendorDataOrdering handle.
	        return ((APGetVendorDataOrderingResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataOrderingAsync(string connectString, string userCode, APGetVendorDataOrderingRequest requestObject) {
	        // Null-state shorthand overload.
	        this.APGetVendorDataOrderingAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void APGetVendorDataOrderingAsync(string connectString, string userCode, APGetVendorDataOrderingRequest requestObject, object userState) {
	        // Creates the ordering-data completion delegate once.
	        if ((this.APGetVendorDataOrderingOperationCompleted == null)) {
	            this.APGetVendorDataOrderingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorDataOrderingOperationCompleted);
	        }
	        // Event-based start of APGetVendorDataOrdering.
	        this.InvokeAsync("APGetVendorDataOrdering", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.APGetVendorDataOrderingOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Turns the generic completion into the ordering-data event.
	    /// </summary>
	    private void OnAPGetVendorDataOrderingOperationCompleted(object arg) {
	        // Without listeners the result is lost.
	        if ((this.APGetVendorDataOrderingCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Passes Results, Error, Cancelled and UserState on.
	            this.APGetVendorDataOrderingCompleted(this, new APGetVendorDataOrderingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	    
	    /// <remarks/>
	    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/APGetVendorList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
	    public APGetVendorListResponse APGetVendorList(string connectString, string userCode, APGetVendorListRequest requestObject) {
	        // Blocking APGetVendorList call. It sends the same connection string and user code
	        // arguments as every other operation in the class.
	        object[] results = this.Invoke("APGetVendorList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject});
	        // Cast of the first result to APGetVendorListResponse.
	        return ((APGetVendorListResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public System.IAsyncResult BeginAPGetVendorList(string connectString, string userCode, APGetVendorListRequest requestObject, System.AsyncCallback callback, object asyncState) {
	        // Starts the vendor-list request and returns immediately.
	        return this.BeginInvoke("APGetVendorList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, callback, asyncState);
	    }
	    
	    /// <remarks/>
	    public APGetVendorListResponse EndAPGetVendorList(System.IAsyncResult asyncResult) {
	        // Finishes the vendor-list call, waiting if it is still running and rethrowing any
	        // fault.
	        object[] results = this.EndInvoke(asyncResult);
	        // Expects the handle from BeginAPGetVendorList, because the cast is fixed to the
	        // vendor-list response type.
	        return ((APGetVendorListResponse)(results[0]));
	    }
	    
	    /// <remarks/>
	    public void APGetVendorListAsync(string connectString, string userCode, APGetVendorListRequest requestObject) {
	        // Forwards to the full overload with null state.
	        this.APGetVendorListAsync(connectString, userCode, requestObject, null);
	    }
	    
	    /// <remarks/>
	    public void APGetVendorListAsync(string connectString, string userCode, APGetVendorListRequest requestObject, object userState) {
	        // Builds the vendor-list completion delegate the first time it is needed and reuses it
	        // after that.
	        if ((this.APGetVendorListOperationCompleted == null)) {
	            this.APGetVendorListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAPGetVendorListOperationCompleted);
	        }
	        // Event-based vendor-list start. The reply is delivered only through
	        // APGetVendorListCompleted.
	        this.InvokeAsync("APGetVendorList", new object[] {
	                    connectString,
	                    userCode,
	                    requestObject}, this.APGetVendorListOperationCompleted, userState);
	    }
	    
	    /// <summary>
	    /// Final relay, from the base class's completion notice to the vendor-list event.
	    /// </summary>
	    private void OnAPGetVendorListOperationCompleted(object arg) {
	        // Does nothing when no handler is attached, silently dropping errors as well as
	        // results.
	        if ((this.APGetVendorListCompleted != null)) {
	            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
	            // Subscribers get the vendor-list outcome together with the userState they passed
	            // in.
	            this.APGetVendorListCompleted(this, new APGetVendorListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
	        }
	    }
	}
}
