/*
 * Client-side SOAP proxy methods for a set of remote operations, each forwarded to the
 * SoapHttpClientProtocol base class. Every operation sends the same three values: connectString,
 * userCode and a typed request object. They travel as a wrapped document/literal body in the
 * "Infor.WS" namespace, and the typed response is read from the first slot of the array the base
 * class returns. An operation can be called synchronously through Invoke, through a Begin/End pair
 * over BeginInvoke and EndInvoke, or event-style through InvokeAsync. In the event style, a
 * private handler turns the generic InvokeCompletedEventArgs into that operation's own completed
 * event arguments. Each operation's SendOrPostCallback field is created on its first event-style
 * call and reused afterwards.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Jalnotec.WIS.Sx.Sx60 {
public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <remarks/>
    public void CRMGetSyncFlagsAsync(string connectString, string userCode, CRMGetSyncFlagsRequest requestObject, object userState) {
        // The delegate is built on the first event-style call and stored, so each later
        // CRMGetSyncFlags call on this proxy instance reuses the same delegate.
        if ((this.CRMGetSyncFlagsOperationCompleted == null)) {
            // Binding to the private handler routes completion back through this proxy, where the
            // generic base-class result is wrapped in CRMGetSyncFlags-specific event arguments.
            this.CRMGetSyncFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetSyncFlagsOperationCompleted);
        }
        // InvokeAsync returns at once. The base class performs the HTTP exchange and later posts
        // the callback through the synchronization context captured when this call was made, so a
        // UI caller sees the Completed event on its own thread.
        this.InvokeAsync("CRMGetSyncFlags", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.CRMGetSyncFlagsOperationCompleted, userState);
    }

    /// <summary>
    /// Runs once per finished CRMGetSyncFlags call, whether it succeeded, failed or was cancelled.
    /// </summary>
    private void OnCRMGetSyncFlagsOperationCompleted(object arg) {
        // With no subscriber the outcome is discarded, including any error, and nothing is thrown
        // to the caller.
        if ((this.CRMGetSyncFlagsCompleted != null)) {
            // The base class posts an InvokeCompletedEventArgs as the callback argument, which is
            // why this cast is made before its fields are read.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState pass through unchanged, so a server fault
            // reaches the subscriber in Error rather than as an exception on the posting thread.
            this.CRMGetSyncFlagsCompleted(this, new CRMGetSyncFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CSRequest", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public CSRequestResponse CSRequest(string connectString, string userCode, CSRequestRequest requestObject) {
        // Blocks until the reply arrives. The literal must equal this method's name, because the
        // base class looks up the SOAP metadata declared in the attribute above by that name;
        // renaming the method without this string makes the call fail.
        object[] results = this.Invoke("CSRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // The wrapped response holds one return value, so for a normal reply results has length 1
        // and index 0 is the deserialized CSRequestResponse. A SOAP fault never reaches this line,
        // because Invoke throws a SoapException instead.
        return ((CSRequestResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginCSRequest(string connectString, string userCode, CSRequestRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Starts CSRequest without blocking. The returned IAsyncResult must be handed to
        // EndCSRequest to get the response, and asyncState comes back on that IAsyncResult inside
        // the callback.
        return this.BeginInvoke("CSRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public CSRequestResponse EndCSRequest(System.IAsyncResult asyncResult) {
        // EndInvoke waits if the exchange is still running and rethrows any failure here, so
        // errors from BeginCSRequest surface only when this End method is called.
        object[] results = this.EndInvoke(asyncResult);
        // Same single-result layout as the synchronous CSRequest: slot 0 holds the response
        // object.
        return ((CSRequestResponse)(results[0]));
    }

    /// <remarks/>
    public void CSRequestAsync(string connectString, string userCode, CSRequestRequest requestObject) {
        // Delegates with a null userState, so this call cannot be singled out later in the
        // completed event or passed to CancelAsync.
        this.CSRequestAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void CSRequestAsync(string connectString, string userCode, CSRequestRequest requestObject, object userState) {
        // Created on first use and kept, so every CSRequestAsync call on this instance shares one
        // callback.
        if ((this.CSRequestOperationCompleted == null)) {
            // The callback points at the private handler below, which raises CSRequestCompleted.
            this.CSRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSRequestOperationCompleted);
        }
        // userState is returned in the event arguments and identifies this call to CancelAsync.
        // Passing a distinct object per outstanding call keeps concurrent CSRequest calls apart.
        this.InvokeAsync("CSRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.CSRequestOperationCompleted, userState);
    }

    /// <summary>
    /// Receives the posted completion for every CSRequestAsync call on this instance.
    /// </summary>
    private void OnCSRequestOperationCompleted(object arg) {
        // Skips raising the event when nobody subscribed, so an unobserved failure is silently
        // lost.
        if ((this.CSRequestCompleted != null)) {
            // The cast relies on the base class posting InvokeCompletedEventArgs to
            // SendOrPostCallback targets.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw Results array is handed over as is, and reading the typed response from it
            // is left to CSRequestCompletedEventArgs.
            this.CSRequestCompleted(this, new CSRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/CustomCall", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public CustomCallResponse CustomCall(string connectString, string userCode, CustomCallRequest requestObject) {
        // The first argument must match this method's name, because the base class resolves the
        // SOAP action "Infor.WS/CustomCall" through it.
        object[] results = this.Invoke("CustomCall", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Index 0 is the only return slot in a wrapped literal reply, so the cast yields the
        // CustomCallResponse, or null if the server returned an empty element.
        return ((CustomCallResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginCustomCall(string connectString, string userCode, CustomCallRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Begins CustomCall asynchronously. Every call should be paired with exactly one
        // EndCustomCall to collect the result or the exception.
        return this.BeginInvoke("CustomCall", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public CustomCallResponse EndCustomCall(System.IAsyncResult asyncResult) {
        // Blocks until completion if needed and rethrows transport or SOAP errors raised during
        // the call started by BeginCustomCall.
        object[] results = this.EndInvoke(asyncResult);
        // Casting results[0] mirrors the synchronous CustomCall, so both paths yield the same
        // response type.
        return ((CustomCallResponse)(results[0]));
    }

    /// <remarks/>
    public void CustomCallAsync(string connectString, string userCode, CustomCallRequest requestObject) {
        // Convenience overload. With null userState the completed event cannot say which of
        // several concurrent CustomCall requests finished.
        this.CustomCallAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void CustomCallAsync(string connectString, string userCode, CustomCallRequest requestObject, object userState) {
        // Lazy creation of the shared CustomCall callback, done once per proxy instance.
        if ((this.CustomCallOperationCompleted == null)) {
            // Pointing the callback at OnCustomCallOperationCompleted makes CustomCallCompleted
            // the only place results of this overload pair are delivered.
            this.CustomCallOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomCallOperationCompleted);
        }
        // The parameter array order (connectString, userCode, requestObject) must match this
        // method's signature, because the serializer maps array positions to the wrapped request
        // elements.
        this.InvokeAsync("CustomCall", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.CustomCallOperationCompleted, userState);
    }

    /// <summary>
    /// Completion handler shared by both CustomCallAsync overloads.
    /// </summary>
    private void OnCustomCallOperationCompleted(object arg) {
        // A missing subscriber means the response, error or cancellation is dropped.
        if ((this.CustomCallCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Builds CustomCallCompletedEventArgs from the four base-class fields so subscribers
            // receive a typed argument.
            this.CustomCallCompleted(this, new CustomCallCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/EDISaveNxtData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public EDISaveNxtDataResponse EDISaveNxtData(string connectString, string userCode, EDISaveNxtDataRequest requestObject) {
        // Synchronous EDISaveNxtData. The string selects the attribute-declared action
        // "Infor.WS/EDISaveNxtData", so it must stay equal to the method name.
        object[] results = this.Invoke("EDISaveNxtData", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // A normal reply gives a one-element array, and element 0 is the EDISaveNxtDataResponse.
        return ((EDISaveNxtDataResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginEDISaveNxtData(string connectString, string userCode, EDISaveNxtDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Returns immediately with an IAsyncResult that EndEDISaveNxtData needs.
        return this.BeginInvoke("EDISaveNxtData", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public EDISaveNxtDataResponse EndEDISaveNxtData(System.IAsyncResult asyncResult) {
        // Any exception from the EDISaveNxtData exchange is thrown here, not from
        // BeginEDISaveNxtData.
        object[] results = this.EndInvoke(asyncResult);
        // Typed response taken from slot 0, as in the synchronous form.
        return ((EDISaveNxtDataResponse)(results[0]));
    }

    /// <remarks/>
    public void EDISaveNxtDataAsync(string connectString, string userCode, EDISaveNxtDataRequest requestObject) {
        // Forwards with no user state.
        this.EDISaveNxtDataAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void EDISaveNxtDataAsync(string connectString, string userCode, EDISaveNxtDataRequest requestObject, object userState) {
        // The EDISaveNxtData callback is allocated once, then reused for every later event-style
        // call.
        if ((this.EDISaveNxtDataOperationCompleted == null)) {
            this.EDISaveNxtDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEDISaveNxtDataOperationCompleted);
        }
        // Queues the EDISaveNxtData exchange; the result is delivered only through
        // EDISaveNxtDataCompleted.
        this.InvokeAsync("EDISaveNxtData", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.EDISaveNxtDataOperationCompleted, userState);
    }

    /// <summary>
    /// Called after an EDISaveNxtData async call finishes, fails or is cancelled.
    /// </summary>
    private void OnEDISaveNxtDataOperationCompleted(object arg) {
        // No handler, no notification: the outcome is not stored anywhere else.
        if ((this.EDISaveNxtDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Errors stay in the Error field, so subscribers must check it before reading the
            // result.
            this.EDISaveNxtDataCompleted(this, new EDISaveNxtDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/EDISendToJmsQ", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public EDISendToJmsQResponse EDISendToJmsQ(string connectString, string userCode, EDISendToJmsQRequest requestObject) {
        // Sends EDISendToJmsQ and waits. The operation name ties this call to the SOAP action
        // declared in the attribute above.
        object[] results = this.Invoke("EDISendToJmsQ", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Element 0 holds the EDISendToJmsQResponse. A fault would already have been thrown by
        // Invoke.
        return ((EDISendToJmsQResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginEDISendToJmsQ(string connectString, string userCode, EDISendToJmsQRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Asynchronous start; callback may run on a thread-pool thread, unlike the event-based
        // overloads.
        return this.BeginInvoke("EDISendToJmsQ", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public EDISendToJmsQResponse EndEDISendToJmsQ(System.IAsyncResult asyncResult) {
        // Completes the Begin call, waiting if necessary and rethrowing its failure.
        object[] results = this.EndInvoke(asyncResult);
        // Single-slot result cast to the EDISendToJmsQ response type.
        return ((EDISendToJmsQResponse)(results[0]));
    }

    /// <remarks/>
    public void EDISendToJmsQAsync(string connectString, string userCode, EDISendToJmsQRequest requestObject) {
        // Null userState overload; the event args will carry null as UserState.
        this.EDISendToJmsQAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void EDISendToJmsQAsync(string connectString, string userCode, EDISendToJmsQRequest requestObject, object userState) {
        // Reuses one EDISendToJmsQ callback per proxy after the first call.
        if ((this.EDISendToJmsQOperationCompleted == null)) {
            this.EDISendToJmsQOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEDISendToJmsQOperationCompleted);
        }
        // Starts the call and posts completion back to the caller's synchronization context.
        this.InvokeAsync("EDISendToJmsQ", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.EDISendToJmsQOperationCompleted, userState);
    }

    /// <summary>
    /// Translates the base-class completion into EDISendToJmsQCompleted.
    /// </summary>
    private void OnEDISendToJmsQOperationCompleted(object arg) {
        // Without subscribers the call's result or error is ignored.
        if ((this.EDISendToJmsQCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // All four completion fields are copied into the typed event arguments.
            this.EDISendToJmsQCompleted(this, new EDISendToJmsQCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/EMGetTransactionList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public EMGetTransactionListResponse EMGetTransactionList(string connectString, string userCode, EMGetTransactionListRequest requestObject) {
        // Synchronous EMGetTransactionList. The three values are serialized as child elements of
        // the wrapped request, in this order.
        object[] results = this.Invoke("EMGetTransactionList", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Response taken from the single return slot of the reply.
        return ((EMGetTransactionListResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginEMGetTransactionList(string connectString, string userCode, EMGetTransactionListRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Non-blocking start. EndEMGetTransactionList must be called with the returned
        // IAsyncResult.
        return this.BeginInvoke("EMGetTransactionList", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public EMGetTransactionListResponse EndEMGetTransactionList(System.IAsyncResult asyncResult) {
        // Waits for and finishes the EMGetTransactionList call, rethrowing any error it hit.
        object[] results = this.EndInvoke(asyncResult);
        // Casts slot 0 to the typed response.
        return ((EMGetTransactionListResponse)(results[0]));
    }

    /// <remarks/>
    public void EMGetTransactionListAsync(string connectString, string userCode, EMGetTransactionListRequest requestObject) {
        // Passes null so the operation runs with no caller-supplied token.
        this.EMGetTransactionListAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void EMGetTransactionListAsync(string connectString, string userCode, EMGetTransactionListRequest requestObject, object userState) {
        // The callback is created once and cached for EMGetTransactionList.
        if ((this.EMGetTransactionListOperationCompleted == null)) {
            this.EMGetTransactionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMGetTransactionListOperationCompleted);
        }
        // The base class runs the exchange and invokes the cached callback once with the outcome.
        this.InvokeAsync("EMGetTransactionList", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.EMGetTransactionListOperationCompleted, userState);
    }

    /// <summary>
    /// Raises EMGetTransactionListCompleted from the posted completion data.
    /// </summary>
    private void OnEMGetTransactionListOperationCompleted(object arg) {
        // Guard against raising an event with no subscribers.
        if ((this.EMGetTransactionListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes cancellation and user state along, so a handler can tell a cancelled call
            // from a failed one.
            this.EMGetTransactionListCompleted(this, new EMGetTransactionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/EMUpdateTransactions", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public EMUpdateTransactionsResponse EMUpdateTransactions(string connectString, string userCode, EMUpdateTransactionsRequest requestObject) {
        // The method name string must track the C# method name, since the base class resolves the
        // SOAP metadata with it.
        object[] results = this.Invoke("EMUpdateTransactions", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // One return value per wrapped response, so results[0] is the
        // EMUpdateTransactionsResponse.
        return ((EMUpdateTransactionsResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginEMUpdateTransactions(string connectString, string userCode, EMUpdateTransactionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Begins EMUpdateTransactions; asyncState is only handed back, never sent to the server.
        return this.BeginInvoke("EMUpdateTransactions", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public EMUpdateTransactionsResponse EndEMUpdateTransactions(System.IAsyncResult asyncResult) {
        // Rethrows any EMUpdateTransactions failure at the point the caller collects the result.
        object[] results = this.EndInvoke(asyncResult);
        return ((EMUpdateTransactionsResponse)(results[0]));
    }

    /// <remarks/>
    public void EMUpdateTransactionsAsync(string connectString, string userCode, EMUpdateTransactionsRequest requestObject) {
        // Null-state shortcut to the four-argument overload.
        this.EMUpdateTransactionsAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void EMUpdateTransactionsAsync(string connectString, string userCode, EMUpdateTransactionsRequest requestObject, object userState) {
        // Created on the first EMUpdateTransactions async call only.
        if ((this.EMUpdateTransactionsOperationCompleted == null)) {
            this.EMUpdateTransactionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEMUpdateTransactionsOperationCompleted);
        }
        // Completion of this call reaches callers only through EMUpdateTransactionsCompleted.
        this.InvokeAsync("EMUpdateTransactions", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.EMUpdateTransactionsOperationCompleted, userState);
    }

    /// <summary>
    /// Handles the posted completion for EMUpdateTransactions.
    /// </summary>
    private void OnEMUpdateTransactionsOperationCompleted(object arg) {
        if ((this.EMUpdateTransactionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Wraps the raw results for EMUpdateTransactionsCompleted subscribers.
            this.EMUpdateTransactionsCompleted(this, new EMUpdateTransactionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESalesPunchOutReq", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESalesPunchOutReqResponse ESalesPunchOutReq(string connectString, string userCode, ESalesPunchOutReqRequest requestObject) {
        // Synchronous ESalesPunchOutReq; a SOAP fault from the server becomes a SoapException
        // thrown from here.
        object[] results = this.Invoke("ESalesPunchOutReq", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Slot 0 of the one-element result array is the response.
        return ((ESalesPunchOutReqResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESalesPunchOutReq(string connectString, string userCode, ESalesPunchOutReqRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Returns before the server answers; pair with EndESalesPunchOutReq.
        return this.BeginInvoke("ESalesPunchOutReq", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESalesPunchOutReqResponse EndESalesPunchOutReq(System.IAsyncResult asyncResult) {
        // Collects the ESalesPunchOutReq result, blocking if the call is still in flight.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESalesPunchOutReqResponse)(results[0]));
    }

    /// <remarks/>
    public void ESalesPunchOutReqAsync(string connectString, string userCode, ESalesPunchOutReqRequest requestObject) {
        // Forwards with null user state.
        this.ESalesPunchOutReqAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESalesPunchOutReqAsync(string connectString, string userCode, ESalesPunchOutReqRequest requestObject, object userState) {
        // The cached callback is shared by every ESalesPunchOutReq event-style call on this
        // instance.
        if ((this.ESalesPunchOutReqOperationCompleted == null)) {
            this.ESalesPunchOutReqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESalesPunchOutReqOperationCompleted);
        }
        // Queues the request; its completion is posted back to the captured context.
        this.InvokeAsync("ESalesPunchOutReq", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESalesPunchOutReqOperationCompleted, userState);
    }

    /// <summary>
    /// Invoked once per completed ESalesPunchOutReq async call.
    /// </summary>
    private void OnESalesPunchOutReqOperationCompleted(object arg) {
        if ((this.ESalesPunchOutReqCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The typed event args receive the raw array and the error, cancellation and state
            // flags.
            this.ESalesPunchOutReqCompleted(this, new ESalesPunchOutReqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBCreateShowRequest", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBCreateShowRequestResponse ESBCreateShowRequest(string connectString, string userCode, ESBCreateShowRequestRequest requestObject) {
        // Sends ESBCreateShowRequest synchronously. The action and namespaces come from the
        // attribute, found through this name.
        object[] results = this.Invoke("ESBCreateShowRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // The wrapped reply's only value is cast to ESBCreateShowRequestResponse.
        return ((ESBCreateShowRequestResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBCreateShowRequest(string connectString, string userCode, ESBCreateShowRequestRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Async start for ESBCreateShowRequest using the Begin/End pattern.
        return this.BeginInvoke("ESBCreateShowRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBCreateShowRequestResponse EndESBCreateShowRequest(System.IAsyncResult asyncResult) {
        // Waits for completion and surfaces any exception from the exchange.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBCreateShowRequestResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBCreateShowRequestAsync(string connectString, string userCode, ESBCreateShowRequestRequest requestObject) {
        // Same as the overload below with userState set to null.
        this.ESBCreateShowRequestAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBCreateShowRequestAsync(string connectString, string userCode, ESBCreateShowRequestRequest requestObject, object userState) {
        // Lazily creates the ESBCreateShowRequest callback once per proxy.
        if ((this.ESBCreateShowRequestOperationCompleted == null)) {
            this.ESBCreateShowRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBCreateShowRequestOperationCompleted);
        }
        // Starts the exchange; the result arrives later through ESBCreateShowRequestCompleted.
        this.InvokeAsync("ESBCreateShowRequest", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBCreateShowRequestOperationCompleted, userState);
    }

    /// <summary>
    /// Completion handler for ESBCreateShowRequest.
    /// </summary>
    private void OnESBCreateShowRequestOperationCompleted(object arg) {
        if ((this.ESBCreateShowRequestCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Hands the outcome to subscribers in typed form; errors are not rethrown here.
            this.ESBCreateShowRequestCompleted(this, new ESBCreateShowRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBCreateWlAdjUpload", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBCreateWlAdjUploadResponse ESBCreateWlAdjUpload(string connectString, string userCode, ESBCreateWlAdjUploadRequest requestObject) {
        // The literal must stay equal to the method name, or the base class cannot find the
        // ESBCreateWlAdjUpload metadata.
        object[] results = this.Invoke("ESBCreateWlAdjUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Cast of the single returned value to the operation's response type.
        return ((ESBCreateWlAdjUploadResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBCreateWlAdjUpload(string connectString, string userCode, ESBCreateWlAdjUploadRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Begins the upload call without waiting for the reply.
        return this.BeginInvoke("ESBCreateWlAdjUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBCreateWlAdjUploadResponse EndESBCreateWlAdjUpload(System.IAsyncResult asyncResult) {
        // Finishes the Begin call and rethrows its failure, if any.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBCreateWlAdjUploadResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBCreateWlAdjUploadAsync(string connectString, string userCode, ESBCreateWlAdjUploadRequest requestObject) {
        // Null-state form of ESBCreateWlAdjUploadAsync.
        this.ESBCreateWlAdjUploadAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBCreateWlAdjUploadAsync(string connectString, string userCode, ESBCreateWlAdjUploadRequest requestObject, object userState) {
        // The callback field is filled once and then reused.
        if ((this.ESBCreateWlAdjUploadOperationCompleted == null)) {
            this.ESBCreateWlAdjUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBCreateWlAdjUploadOperationCompleted);
        }
        // The exchange runs in the background and ends in
        // OnESBCreateWlAdjUploadOperationCompleted.
        this.InvokeAsync("ESBCreateWlAdjUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBCreateWlAdjUploadOperationCompleted, userState);
    }

    /// <summary>
    /// Converts the posted completion into ESBCreateWlAdjUploadCompleted.
    /// </summary>
    private void OnESBCreateWlAdjUploadOperationCompleted(object arg) {
        if ((this.ESBCreateWlAdjUploadCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Error, Cancelled and UserState reach the subscriber exactly as the base class
            // reported them.
            this.ESBCreateWlAdjUploadCompleted(this, new ESBCreateWlAdjUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBCreateWlRcvUpload", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBCreateWlRcvUploadResponse ESBCreateWlRcvUpload(string connectString, string userCode, ESBCreateWlRcvUploadRequest requestObject) {
        // Synchronous ESBCreateWlRcvUpload; parameter order must follow the method signature for
        // serialization.
        object[] results = this.Invoke("ESBCreateWlRcvUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Slot 0 holds the ESBCreateWlRcvUploadResponse.
        return ((ESBCreateWlRcvUploadResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBCreateWlRcvUpload(string connectString, string userCode, ESBCreateWlRcvUploadRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Non-blocking start; pair with EndESBCreateWlRcvUpload.
        return this.BeginInvoke("ESBCreateWlRcvUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBCreateWlRcvUploadResponse EndESBCreateWlRcvUpload(System.IAsyncResult asyncResult) {
        // Rethrows errors from the started call and returns its raw result array.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBCreateWlRcvUploadResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBCreateWlRcvUploadAsync(string connectString, string userCode, ESBCreateWlRcvUploadRequest requestObject) {
        // Delegates with no user state.
        this.ESBCreateWlRcvUploadAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBCreateWlRcvUploadAsync(string connectString, string userCode, ESBCreateWlRcvUploadRequest requestObject, object userState) {
        // One callback per proxy for ESBCreateWlRcvUpload, built on first need.
        if ((this.ESBCreateWlRcvUploadOperationCompleted == null)) {
            this.ESBCreateWlRcvUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBCreateWlRcvUploadOperationCompleted);
        }
        // Result delivered solely through ESBCreateWlRcvUploadCompleted.
        this.InvokeAsync("ESBCreateWlRcvUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBCreateWlRcvUploadOperationCompleted, userState);
    }

    /// <summary>
    /// Runs after each ESBCreateWlRcvUpload async call ends.
    /// </summary>
    private void OnESBCreateWlRcvUploadOperationCompleted(object arg) {
        if ((this.ESBCreateWlRcvUploadCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Packs the completion data into the operation's event args.
            this.ESBCreateWlRcvUploadCompleted(this, new ESBCreateWlRcvUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBCreateWlShpUpload", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBCreateWlShpUploadResponse ESBCreateWlShpUpload(string connectString, string userCode, ESBCreateWlShpUploadRequest requestObject) {
        // Sends ESBCreateWlShpUpload and blocks; SOAP faults are thrown as SoapException.
        object[] results = this.Invoke("ESBCreateWlShpUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // The one return value of the wrapped reply, typed.
        return ((ESBCreateWlShpUploadResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBCreateWlShpUpload(string connectString, string userCode, ESBCreateWlShpUploadRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Starts the shipment upload asynchronously.
        return this.BeginInvoke("ESBCreateWlShpUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBCreateWlShpUploadResponse EndESBCreateWlShpUpload(System.IAsyncResult asyncResult) {
        // Completes it, waiting if required and rethrowing failures.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBCreateWlShpUploadResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBCreateWlShpUploadAsync(string connectString, string userCode, ESBCreateWlShpUploadRequest requestObject) {
        // Null userState overload.
        this.ESBCreateWlShpUploadAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBCreateWlShpUploadAsync(string connectString, string userCode, ESBCreateWlShpUploadRequest requestObject, object userState) {
        // Cached after the first call so repeated uploads share one delegate.
        if ((this.ESBCreateWlShpUploadOperationCompleted == null)) {
            this.ESBCreateWlShpUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBCreateWlShpUploadOperationCompleted);
        }
        // Completion is posted to the captured synchronization context.
        this.InvokeAsync("ESBCreateWlShpUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBCreateWlShpUploadOperationCompleted, userState);
    }

    /// <summary>
    /// Raises ESBCreateWlShpUploadCompleted when the call ends.
    /// </summary>
    private void OnESBCreateWlShpUploadOperationCompleted(object arg) {
        if ((this.ESBCreateWlShpUploadCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Typed event args built from the generic completion fields.
            this.ESBCreateWlShpUploadCompleted(this, new ESBCreateWlShpUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBCreateWlStatusUpload", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBCreateWlStatusUploadResponse ESBCreateWlStatusUpload(string connectString, string userCode, ESBCreateWlStatusUploadRequest requestObject) {
        // Synchronous ESBCreateWlStatusUpload, resolved by name to its declared SOAP action.
        object[] results = this.Invoke("ESBCreateWlStatusUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // results[0] is the only return slot.
        return ((ESBCreateWlStatusUploadResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBCreateWlStatusUpload(string connectString, string userCode, ESBCreateWlStatusUploadRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Begin half of the ESBCreateWlStatusUpload pair.
        return this.BeginInvoke("ESBCreateWlStatusUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBCreateWlStatusUploadResponse EndESBCreateWlStatusUpload(System.IAsyncResult asyncResult) {
        // End half: waits for the call and surfaces its exception.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBCreateWlStatusUploadResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBCreateWlStatusUploadAsync(string connectString, string userCode, ESBCreateWlStatusUploadRequest requestObject) {
        // Forwards with null user state.
        this.ESBCreateWlStatusUploadAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBCreateWlStatusUploadAsync(string connectString, string userCode, ESBCreateWlStatusUploadRequest requestObject, object userState) {
        // Lazy, single creation of this operation's callback.
        if ((this.ESBCreateWlStatusUploadOperationCompleted == null)) {
            this.ESBCreateWlStatusUploadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBCreateWlStatusUploadOperationCompleted);
        }
        // Starts the call; the Completed event reports the outcome.
        this.InvokeAsync("ESBCreateWlStatusUpload", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBCreateWlStatusUploadOperationCompleted, userState);
    }

    /// <summary>
    /// Completion handler for ESBCreateWlStatusUpload.
    /// </summary>
    private void OnESBCreateWlStatusUploadOperationCompleted(object arg) {
        if ((this.ESBCreateWlStatusUploadCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Subscribers get the raw results and status flags in typed form.
            this.ESBCreateWlStatusUploadCompleted(this, new ESBCreateWlStatusUploadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBDeleteMultiSet", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBDeleteMultiSetResponse ESBDeleteMultiSet(string connectString, string userCode, ESBDeleteMultiSetRequest requestObject) {
        // Synchronous ESBDeleteMultiSet. The name links to the "Infor.WS/ESBDeleteMultiSet" action
        // above.
        object[] results = this.Invoke("ESBDeleteMultiSet", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // Cast of the single returned element.
        return ((ESBDeleteMultiSetResponse)(results[0]));
    }

    /// <remarks/>
    public System.IAsyncResult BeginESBDeleteMultiSet(string connectString, string userCode, ESBDeleteMultiSetRequest requestObject, System.AsyncCallback callback, object asyncState) {
        // Begins ESBDeleteMultiSet without blocking.
        return this.BeginInvoke("ESBDeleteMultiSet", new object[] {
                    connectString,
                    userCode,
                    requestObject}, callback, asyncState);
    }

    /// <remarks/>
    public ESBDeleteMultiSetResponse EndESBDeleteMultiSet(System.IAsyncResult asyncResult) {
        // Waits for the started call and rethrows its error.
        object[] results = this.EndInvoke(asyncResult);
        return ((ESBDeleteMultiSetResponse)(results[0]));
    }

    /// <remarks/>
    public void ESBDeleteMultiSetAsync(string connectString, string userCode, ESBDeleteMultiSetRequest requestObject) {
        // Null-state shortcut.
        this.ESBDeleteMultiSetAsync(connectString, userCode, requestObject, null);
    }

    /// <remarks/>
    public void ESBDeleteMultiSetAsync(string connectString, string userCode, ESBDeleteMultiSetRequest requestObject, object userState) {
        // Callback created once per proxy instance.
        if ((this.ESBDeleteMultiSetOperationCompleted == null)) {
            this.ESBDeleteMultiSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnESBDeleteMultiSetOperationCompleted);
        }
        // Result reaches callers only via ESBDeleteMultiSetCompleted.
        this.InvokeAsync("ESBDeleteMultiSet", new object[] {
                    connectString,
                    userCode,
                    requestObject}, this.ESBDeleteMultiSetOperationCompleted, userState);
    }

    /// <summary>
    /// Runs when an ESBDeleteMultiSet async call finishes.
    /// </summary>
    private void OnESBDeleteMultiSetOperationCompleted(object arg) {
        if ((this.ESBDeleteMultiSetCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Passes the completion data to subscribers in typed form.
            this.ESBDeleteMultiSetCompleted(this, new ESBDeleteMultiSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ESBDeleteSingle", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]

    public ESBDeleteSingleResponse ESBDeleteSingle(string connectString, string userCode, ESBDeleteSingleRequest requestObject) {
        // Blocks until the ESBDeleteSingle reply arrives. The three values are sent as the wrapped
        // request's children, in signature order.
        object[] results = this.Invoke("ESBDeleteSingle", new object[] {
                    connectString,
                    userCode,
                    requestObject});
        // The reply's only value, at index 0, is returned as ESBDeleteSingleResponse; Invoke has
        // already thrown if the server returned a fault.
        return ((ESBDeleteSingleResponse)(results[0]));
    }
}
}
