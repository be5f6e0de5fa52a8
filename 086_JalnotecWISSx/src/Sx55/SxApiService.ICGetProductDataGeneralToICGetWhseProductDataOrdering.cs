/*
 * Exposes a remote SOAP service's inventory and product queries as typed client calls, thirteen
 * operations in all, each offered as a blocking method, a Begin/End pair and an event-based Async
 * method. Every call sends the same four values, a connection string, a user code, a password and
 * an operation-specific request object. The base class serializes them into a wrapped, literal
 * document body, posts it to the base class's Url with the action named in the method's attribute,
 * and deserializes the reply into an object array. Each method then casts element 0 of that array
 * to the matching response type. For the event-based form, each operation keeps one lazily created
 * SendOrPostCallback that a private handler uses to raise the operation's Completed event. A Begin
 * call must be finished by the matching End call with the IAsyncResult it returned.
 */
using System;
using System.Xml.Serialization;

using System.Web.Services;
using System.Web.Services.Protocols;

namespace Jalnotec.WIS.Sx.Sx55
{
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Wrapped, literal binding means the request body is a single element named after the
        /// operation, in the namespace given here, holding connectString, userCode, password and
        /// requestObject as child elements in that order. The reply is read from a wrapper element
        /// named after the operation plus "Response". Because these element names come from the
        /// method and parameter names, renaming either in C# changes the XML sent and received
        /// unless the attribute overrides it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductDataGeneral", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductDataGeneralResponse ICGetProductDataGeneral(string connectString, string userCode, string password, ICGetProductDataGeneralRequest requestObject)
        {
            // Invoke finds the call's metadata by method name, so this string must match the C#
            // method name exactly. It blocks until the reply arrives or the base class's Timeout
            // expires. A SOAP fault from the server is thrown as SoapException and a transport
            // failure as WebException. The array's order must match the parameter order of this
            // method.
            object[] results = this.Invoke("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 holds the deserialized return value. If it is null, the cast yields null
            // rather than throwing. If it is some other type, an InvalidCastException is thrown.
            return ((ICGetProductDataGeneralResponse)(results[0]));
        }

        /// <summary>
        /// Starts the same request without blocking the caller. The callback runs once the exchange
        /// has finished, and asyncState comes back as IAsyncResult.AsyncState. Errors are not
        /// thrown here but are held until EndICGetProductDataGeneral is called with the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginICGetProductDataGeneral(string connectString, string userCode, string password, ICGetProductDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            // Sends the same operation name and argument order as the blocking form, so the wire
            // request is identical and only the threading differs.
            return this.BeginInvoke("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Completes a call started by BeginICGetProductDataGeneral. The IAsyncResult passed in
        /// must be the one that Begin call returned.
        /// </summary>
        public ICGetProductDataGeneralResponse EndICGetProductDataGeneral(System.IAsyncResult asyncResult)
        {
            // EndInvoke waits if the call has not finished yet. Any exception raised during the
            // exchange, such as a SOAP fault, is thrown at this point.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking call: element 0 is the response, cast to its type.
            return ((ICGetProductDataGeneralResponse)(results[0]));
        }

        /// <summary>
        /// Shorthand that passes null as userState. A caller running several of these calls at once
        /// cannot tell their Completed events apart this way, because each event reports UserState
        /// as null, so such callers should use the five-argument overload.
        /// </summary>
        public void ICGetProductDataGeneralAsync(string connectString, string userCode, string password, ICGetProductDataGeneralRequest requestObject)
        {
            this.ICGetProductDataGeneralAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Event-based form. It returns at once, and the result arrives later through
        /// ICGetProductDataGeneralCompleted. Completion is posted through the
        /// SynchronizationContext that is current when this method runs, for example a UI thread,
        /// so the handler runs there.
        /// </summary>
        public void ICGetProductDataGeneralAsync(string connectString, string userCode, string password, ICGetProductDataGeneralRequest requestObject, object userState)
        {
            // The callback delegate is built only on the first call and stored for reuse, so later
            // calls on the same instance share one delegate instead of allocating a new one.
            if ((this.ICGetProductDataGeneralOperationCompleted == null))
            {
                this.ICGetProductDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductDataGeneralOperationCompleted);
            }
            // userState is returned in the event args and is the key that the base class's
            // CancelAsync uses to cancel this specific call.
            this.InvokeAsync("ICGetProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductDataGeneralOperationCompleted, userState);
        }

        /// <summary>
        /// Receives the base class's completion notice for an ICGetProductDataGeneral call and
        /// turns it into the typed Completed event.
        /// </summary>
        private void OnICGetProductDataGeneralOperationCompleted(object arg)
        {
            // The subscriber list is checked when the call finishes, not when it starts, so a
            // handler added after calling ICGetProductDataGeneralAsync still gets the result. With
            // no subscriber, the result and any Error are discarded silently.
            if ((this.ICGetProductDataGeneralCompleted != null))
            {
                // arg is the InvokeCompletedEventArgs the base class builds for InvokeAsync, so
                // this cast matches the value the base class posts.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is the same object array as in the blocking call, with the response in
                // element 0. Error is non-null when the call failed, and Cancelled is set after
                // CancelAsync with this call's userState. The event is raised with this proxy as
                // sender.
                this.ICGetProductDataGeneralCompleted(this, new ICGetProductDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same binding as the non-V2 operation, but with its own action and its own request and
        /// response types. The two are separate operations on the wire, and a request object of one
        /// cannot be passed to the other.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductDataGeneralV2", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductDataGeneralV2Response ICGetProductDataGeneralV2(string connectString, string userCode, string password, ICGetProductDataGeneralV2Request requestObject)
        {
            // Blocking V2 call. The operation name string must match this method's name for Invoke
            // to find its metadata.
            object[] results = this.Invoke("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns null if the service's reply carried no value in element 0, otherwise the
            // typed V2 response.
            return ((ICGetProductDataGeneralV2Response)(results[0]));
        }

        /// <summary>
        /// Example: BeginICGetProductDataGeneralV2(cs, user, pwd, req, cb, 7) returns at once.
        /// Inside cb, ar.AsyncState is 7, and calling EndICGetProductDataGeneralV2(ar) yields the
        /// response or throws the call's error.
        /// </summary>
        public System.IAsyncResult BeginICGetProductDataGeneralV2(string connectString, string userCode, string password, ICGetProductDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginICGetProductDataGeneralV2. It blocks if the
        /// exchange has not yet completed.
        /// </summary>
        public ICGetProductDataGeneralV2Response EndICGetProductDataGeneralV2(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductDataGeneralV2Response)(results[0]));
        }

        /// <summary>
        /// Passes null userState on to the five-argument overload below.
        /// </summary>
        public void ICGetProductDataGeneralV2Async(string connectString, string userCode, string password, ICGetProductDataGeneralV2Request requestObject)
        {
            this.ICGetProductDataGeneralV2Async(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// The result comes back through ICGetProductDataGeneralV2Completed on the
        /// SynchronizationContext captured here.
        /// </summary>
        public void ICGetProductDataGeneralV2Async(string connectString, string userCode, string password, ICGetProductDataGeneralV2Request requestObject, object userState)
        {
            // The callback field is created once per proxy instance and then reused for every
            // later V2 async call.
            if ((this.ICGetProductDataGeneralV2OperationCompleted == null))
            {
                this.ICGetProductDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductDataGeneralV2OperationCompleted);
            }
            // Like the other forms, the four arguments go in parameter order, and userState
            // travels with the call to the event args.
            this.InvokeAsync("ICGetProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductDataGeneralV2OperationCompleted, userState);
        }

        /// <summary>
        /// Converts the untyped completion notice into the V2-specific event args.
        /// </summary>
        private void OnICGetProductDataGeneralV2OperationCompleted(object arg)
        {
            // If nothing is subscribed when the call ends, the outcome, including any exception in
            // Error, is dropped.
            if ((this.ICGetProductDataGeneralV2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Element 0 of Results is the V2 response, and Error and Cancelled describe how
                // the call ended.
                this.ICGetProductDataGeneralV2Completed(this, new ICGetProductDataGeneralV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the future-availability list query. The request body
        /// holds the four parameters as child elements named after them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductFutureAvailabilityList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductFutureAvailabilityListResponse ICGetProductFutureAvailabilityList(string connectString, string userCode, string password, ICGetProductFutureAvailabilityListRequest requestObject)
        {
            // Blocks for the round trip. Failures surface here as exceptions rather than in the
            // return value.
            object[] results = this.Invoke("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The typed result, or null when element 0 is null.
            return ((ICGetProductFutureAvailabilityListResponse)(results[0]));
        }

        /// <summary>
        /// Non-blocking start. Nothing is thrown here for a server-side failure; that waits until
        /// EndICGetProductFutureAvailabilityList.
        /// </summary>
        public System.IAsyncResult BeginICGetProductFutureAvailabilityList(string connectString, string userCode, string password, ICGetProductFutureAvailabilityListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Pairs with BeginICGetProductFutureAvailabilityList and must receive its IAsyncResult.
        /// </summary>
        public ICGetProductFutureAvailabilityListResponse EndICGetProductFutureAvailabilityList(System.IAsyncResult asyncResult)
        {
            // Waits if the call is still running, and rethrows any error the exchange produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductFutureAvailabilityListResponse)(results[0]));
        }

        /// <summary>
        /// Convenience form with a null userState, which shows up as UserState null in the
        /// Completed event.
        /// </summary>
        public void ICGetProductFutureAvailabilityListAsync(string connectString, string userCode, string password, ICGetProductFutureAvailabilityListRequest requestObject)
        {
            this.ICGetProductFutureAvailabilityListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Raises ICGetProductFutureAvailabilityListCompleted later, on the context that was
        /// current when this method was called.
        /// </summary>
        public void ICGetProductFutureAvailabilityListAsync(string connectString, string userCode, string password, ICGetProductFutureAvailabilityListRequest requestObject, object userState)
        {
            // Creates the shared callback only on first use. Concurrent first calls from two
            // threads may each assign one, and either delegate points at the same handler.
            if ((this.ICGetProductFutureAvailabilityListOperationCompleted == null))
            {
                this.ICGetProductFutureAvailabilityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductFutureAvailabilityListOperationCompleted);
            }
            // userState identifies this call to CancelAsync and in the completion event.
            this.InvokeAsync("ICGetProductFutureAvailabilityList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductFutureAvailabilityListOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the base class's notice into the operation-specific Completed event.
        /// </summary>
        private void OnICGetProductFutureAvailabilityListOperationCompleted(object arg)
        {
            // The handler is read at completion, so subscribing after the Async call but before it
            // ends still works.
            if ((this.ICGetProductFutureAvailabilityListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Element 0 of Results carries the availability response.
                this.ICGetProductFutureAvailabilityListCompleted(this, new ICGetProductFutureAvailabilityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the product line list query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductLineList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductLineListResponse ICGetProductLineList(string connectString, string userCode, string password, ICGetProductLineListRequest requestObject)
        {
            // Example: ICGetProductLineList(cs, user, pwd, req) sends one request element holding
            // four children, waits for the reply, and returns its element 0.
            object[] results = this.Invoke("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A reply of another type than the one declared for element 0 causes an
            // InvalidCastException here.
            return ((ICGetProductLineListResponse)(results[0]));
        }

        /// <summary>
        /// Starts the product line query. callback and asyncState are handed through to the base
        /// class unchanged.
        /// </summary>
        public System.IAsyncResult BeginICGetProductLineList(string connectString, string userCode, string password, ICGetProductLineListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// The IAsyncResult must come from BeginICGetProductLineList.
        /// </summary>
        public ICGetProductLineListResponse EndICGetProductLineList(System.IAsyncResult asyncResult)
        {
            // Blocks until the exchange finishes if it has not already.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductLineListResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ICGetProductLineListAsync(string connectString, string userCode, string password, ICGetProductLineListRequest requestObject)
        {
            this.ICGetProductLineListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Result delivered through ICGetProductLineListCompleted.
        /// </summary>
        public void ICGetProductLineListAsync(string connectString, string userCode, string password, ICGetProductLineListRequest requestObject, object userState)
        {
            // Builds the completion delegate once, then reuses it for all later calls on this
            // instance.
            if ((this.ICGetProductLineListOperationCompleted == null))
            {
                this.ICGetProductLineListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductLineListOperationCompleted);
            }
            // Same operation name and argument order as the blocking form.
            this.InvokeAsync("ICGetProductLineList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductLineListOperationCompleted, userState);
        }

        /// <summary>
        /// Maps the untyped completion notice onto the typed event.
        /// </summary>
        private void OnICGetProductLineListOperationCompleted(object arg)
        {
            // Without subscribers, the result and any error are discarded.
            if ((this.ICGetProductLineListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes through Results, Error, Cancelled and UserState unchanged.
                this.ICGetProductLineListCompleted(this, new ICGetProductLineListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the product list query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductListResponse ICGetProductList(string connectString, string userCode, string password, ICGetProductListRequest requestObject)
        {
            // Blocking call. The first argument must equal this method's name for the base class
            // to resolve it.
            object[] results = this.Invoke("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 as the product list response.
            return ((ICGetProductListResponse)(results[0]));
        }

        /// <summary>
        /// Example: BeginICGetProductList(cs, user, pwd, req, cb, "batch-1") calls cb when done.
        /// ar.AsyncState is "batch-1", and EndICGetProductList(ar) produces the response.
        /// </summary>
        public System.IAsyncResult BeginICGetProductList(string connectString, string userCode, string password, ICGetProductListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Finishes the call started by BeginICGetProductList.
        /// </summary>
        public ICGetProductListResponse EndICGetProductList(System.IAsyncResult asyncResult)
        {
            // Any fault or transport error from the call is thrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductListResponse)(results[0]));
        }

        /// <summary>
        /// Null userState variant of the event-based call.
        /// </summary>
        public void ICGetProductListAsync(string connectString, string userCode, string password, ICGetProductListRequest requestObject)
        {
            this.ICGetProductListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Completion is posted to the SynchronizationContext captured at this point.
        /// </summary>
        public void ICGetProductListAsync(string connectString, string userCode, string password, ICGetProductListRequest requestObject, object userState)
        {
            // Lazy, one-time creation of the delegate that all later calls reuse.
            if ((this.ICGetProductListOperationCompleted == null))
            {
                this.ICGetProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductListOperationCompleted);
            }
            // userState is what CancelAsync uses to find this call.
            this.InvokeAsync("ICGetProductList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises ICGetProductListCompleted from the base class's completion notice.
        /// </summary>
        private void OnICGetProductListOperationCompleted(object arg)
        {
            // The handler is checked only at completion, and an unobserved Error is lost.
            if ((this.ICGetProductListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The product list response sits in element 0 of Results.
                this.ICGetProductListCompleted(this, new ICGetProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the product notes query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductNotesList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductNotesListResponse ICGetProductNotesList(string connectString, string userCode, string password, ICGetProductNotesListRequest requestObject)
        {
            // Serializes the four arguments in order and waits for the reply.
            object[] results = this.Invoke("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // The cast yields null if element 0 is null.
            return ((ICGetProductNotesListResponse)(results[0]));
        }

        /// <summary>
        /// Non-blocking start of the notes query.
        /// </summary>
        public System.IAsyncResult BeginICGetProductNotesList(string connectString, string userCode, string password, ICGetProductNotesListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Must be called with the IAsyncResult from BeginICGetProductNotesList to collect the
        /// result or the error.
        /// </summary>
        public ICGetProductNotesListResponse EndICGetProductNotesList(System.IAsyncResult asyncResult)
        {
            // Waits for completion if needed and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductNotesListResponse)(results[0]));
        }

        /// <summary>
        /// Calls the overload below with a null userState.
        /// </summary>
        public void ICGetProductNotesListAsync(string connectString, string userCode, string password, ICGetProductNotesListRequest requestObject)
        {
            this.ICGetProductNotesListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// The result arrives later through ICGetProductNotesListCompleted.
        /// </summary>
        public void ICGetProductNotesListAsync(string connectString, string userCode, string password, ICGetProductNotesListRequest requestObject, object userState)
        {
            // The delegate field is filled on first use only.
            if ((this.ICGetProductNotesListOperationCompleted == null))
            {
                this.ICGetProductNotesListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductNotesListOperationCompleted);
            }
            // Four arguments plus the shared callback and the caller's userState.
            this.InvokeAsync("ICGetProductNotesList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductNotesListOperationCompleted, userState);
        }

        /// <summary>
        /// Builds the typed event args for the notes query.
        /// </summary>
        private void OnICGetProductNotesListOperationCompleted(object arg)
        {
            // No subscriber means the result is dropped.
            if ((this.ICGetProductNotesListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results element 0 is the notes response, and Error and Cancelled report how the
                // call ended.
                this.ICGetProductNotesListCompleted(this, new ICGetProductNotesListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the unit-of-measure list query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetProductUnitOfMeasureList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetProductUnitOfMeasureListResponse ICGetProductUnitOfMeasureList(string connectString, string userCode, string password, ICGetProductUnitOfMeasureListRequest requestObject)
        {
            // Blocking round trip. Exceptions are thrown rather than returned.
            object[] results = this.Invoke("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts element 0 to the unit-of-measure response.
            return ((ICGetProductUnitOfMeasureListResponse)(results[0]));
        }

        /// <summary>
        /// Starts the query asynchronously, passing callback and state through.
        /// </summary>
        public System.IAsyncResult BeginICGetProductUnitOfMeasureList(string connectString, string userCode, string password, ICGetProductUnitOfMeasureListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Pairs with BeginICGetProductUnitOfMeasureList.
        /// </summary>
        public ICGetProductUnitOfMeasureListResponse EndICGetProductUnitOfMeasureList(System.IAsyncResult asyncResult)
        {
            // Blocks until done and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetProductUnitOfMeasureListResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ICGetProductUnitOfMeasureListAsync(string connectString, string userCode, string password, ICGetProductUnitOfMeasureListRequest requestObject)
        {
            this.ICGetProductUnitOfMeasureListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Completion arrives through ICGetProductUnitOfMeasureListCompleted on the captured
        /// context.
        /// </summary>
        public void ICGetProductUnitOfMeasureListAsync(string connectString, string userCode, string password, ICGetProductUnitOfMeasureListRequest requestObject, object userState)
        {
            // One delegate per instance, created on first use.
            if ((this.ICGetProductUnitOfMeasureListOperationCompleted == null))
            {
                this.ICGetProductUnitOfMeasureListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetProductUnitOfMeasureListOperationCompleted);
            }
            // userState travels with the call for cancellation and correlation.
            this.InvokeAsync("ICGetProductUnitOfMeasureList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetProductUnitOfMeasureListOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the completion notice into the typed event.
        /// </summary>
        private void OnICGetProductUnitOfMeasureListOperationCompleted(object arg)
        {
            // Read at completion, so late subscribers still get the result.
            if ((this.ICGetProductUnitOfMeasureListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values for the handler.
                this.ICGetProductUnitOfMeasureListCompleted(this, new ICGetProductUnitOfMeasureListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the reserved product list query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetReservedProdList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetReservedProdListResponse ICGetReservedProdList(string connectString, string userCode, string password, ICGetReservedProdListRequest requestObject)
        {
            // Blocks until the reserved list reply arrives or the timeout expires.
            object[] results = this.Invoke("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 as the reserved list response.
            return ((ICGetReservedProdListResponse)(results[0]));
        }

        /// <summary>
        /// Begin form. The error of a failed call is held until the End call.
        /// </summary>
        public System.IAsyncResult BeginICGetReservedProdList(string connectString, string userCode, string password, ICGetReservedProdListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Finishes BeginICGetReservedProdList with its IAsyncResult.
        /// </summary>
        public ICGetReservedProdListResponse EndICGetReservedProdList(System.IAsyncResult asyncResult)
        {
            // Waits if needed, then rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetReservedProdListResponse)(results[0]));
        }

        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void ICGetReservedProdListAsync(string connectString, string userCode, string password, ICGetReservedProdListRequest requestObject)
        {
            this.ICGetReservedProdListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// The event ICGetReservedProdListCompleted reports the outcome.
        /// </summary>
        public void ICGetReservedProdListAsync(string connectString, string userCode, string password, ICGetReservedProdListRequest requestObject, object userState)
        {
            // The callback is created once and reused afterwards.
            if ((this.ICGetReservedProdListOperationCompleted == null))
            {
                this.ICGetReservedProdListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetReservedProdListOperationCompleted);
            }
            // Same argument order as the blocking call.
            this.InvokeAsync("ICGetReservedProdList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetReservedProdListOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the typed Completed event for the reserved list query.
        /// </summary>
        private void OnICGetReservedProdListOperationCompleted(object arg)
        {
            // Without subscribers, the outcome is discarded.
            if ((this.ICGetReservedProdListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Element 0 of Results is the reserved list response.
                this.ICGetReservedProdListCompleted(this, new ICGetReservedProdListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the warehouse list query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWarehouseList", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWarehouseListResponse ICGetWarehouseList(string connectString, string userCode, string password, ICGetWarehouseListRequest requestObject)
        {
            // Serializes the four values and waits for the reply.
            object[] results = this.Invoke("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 cast to the warehouse list response, or null if element 0 is null.
            return ((ICGetWarehouseListResponse)(results[0]));
        }

        /// <summary>
        /// Starts the warehouse query without blocking.
        /// </summary>
        public System.IAsyncResult BeginICGetWarehouseList(string connectString, string userCode, string password, ICGetWarehouseListRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Requires the IAsyncResult from BeginICGetWarehouseList.
        /// </summary>
        public ICGetWarehouseListResponse EndICGetWarehouseList(System.IAsyncResult asyncResult)
        {
            // Rethrows any error and blocks if not yet complete.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWarehouseListResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ICGetWarehouseListAsync(string connectString, string userCode, string password, ICGetWarehouseListRequest requestObject)
        {
            this.ICGetWarehouseListAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// The result comes back through ICGetWarehouseListCompleted.
        /// </summary>
        public void ICGetWarehouseListAsync(string connectString, string userCode, string password, ICGetWarehouseListRequest requestObject, object userState)
        {
            // The delegate is built on the first call only.
            if ((this.ICGetWarehouseListOperationCompleted == null))
            {
                this.ICGetWarehouseListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWarehouseListOperationCompleted);
            }
            // userState identifies the call for CancelAsync.
            this.InvokeAsync("ICGetWarehouseList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWarehouseListOperationCompleted, userState);
        }

        /// <summary>
        /// Maps the notice to the warehouse-specific event.
        /// </summary>
        private void OnICGetWarehouseListOperationCompleted(object arg)
        {
            // The handler is checked at completion time.
            if ((this.ICGetWarehouseListCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response is in element 0 of Results.
                this.ICGetWarehouseListCompleted(this, new ICGetWarehouseListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the warehouse product cost query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataCosts", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataCostsResponse ICGetWhseProductDataCosts(string connectString, string userCode, string password, ICGetWhseProductDataCostsRequest requestObject)
        {
            // Blocking call. Its name string must equal the method name.
            object[] results = this.Invoke("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Typed cost response from element 0.
            return ((ICGetWhseProductDataCostsResponse)(results[0]));
        }

        /// <summary>
        /// Non-blocking start. Pair it with EndICGetWhseProductDataCosts.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataCosts(string connectString, string userCode, string password, ICGetWhseProductDataCostsRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Takes the IAsyncResult returned by BeginICGetWhseProductDataCosts.
        /// </summary>
        public ICGetWhseProductDataCostsResponse EndICGetWhseProductDataCosts(System.IAsyncResult asyncResult)
        {
            // Blocks until done and rethrows failures.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataCostsResponse)(results[0]));
        }

        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void ICGetWhseProductDataCostsAsync(string connectString, string userCode, string password, ICGetWhseProductDataCostsRequest requestObject)
        {
            this.ICGetWhseProductDataCostsAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// Result delivered via ICGetWhseProductDataCostsCompleted on the captured context.
        /// </summary>
        public void ICGetWhseProductDataCostsAsync(string connectString, string userCode, string password, ICGetWhseProductDataCostsRequest requestObject, object userState)
        {
            // One-time lazy creation of the shared callback.
            if ((this.ICGetWhseProductDataCostsOperationCompleted == null))
            {
                this.ICGetWhseProductDataCostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataCostsOperationCompleted);
            }
            // Same four arguments in the same order as the blocking call.
            this.InvokeAsync("ICGetWhseProductDataCosts", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataCostsOperationCompleted, userState);
        }

        /// <summary>
        /// Builds the cost-specific completion args.
        /// </summary>
        private void OnICGetWhseProductDataCostsOperationCompleted(object arg)
        {
            // With no subscriber, the result and any error are lost.
            if ((this.ICGetWhseProductDataCostsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through unchanged.
                this.ICGetWhseProductDataCostsCompleted(this, new ICGetWhseProductDataCostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the general warehouse product query, which is a separate
        /// operation from its V2 counterpart below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataGeneral", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataGeneralResponse ICGetWhseProductDataGeneral(string connectString, string userCode, string password, ICGetWhseProductDataGeneralRequest requestObject)
        {
            // Blocking round trip for the general warehouse query.
            object[] results = this.Invoke("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns element 0 as the general warehouse response.
            return ((ICGetWhseProductDataGeneralResponse)(results[0]));
        }

        /// <summary>
        /// Starts the query asynchronously.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataGeneral(string connectString, string userCode, string password, ICGetWhseProductDataGeneralRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginICGetWhseProductDataGeneral.
        /// </summary>
        public ICGetWhseProductDataGeneralResponse EndICGetWhseProductDataGeneral(System.IAsyncResult asyncResult)
        {
            // Waits if needed and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataGeneralResponse)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ICGetWhseProductDataGeneralAsync(string connectString, string userCode, string password, ICGetWhseProductDataGeneralRequest requestObject)
        {
            this.ICGetWhseProductDataGeneralAsync(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// ICGetWhseProductDataGeneralCompleted reports the outcome later.
        /// </summary>
        public void ICGetWhseProductDataGeneralAsync(string connectString, string userCode, string password, ICGetWhseProductDataGeneralRequest requestObject, object userState)
        {
            // The delegate is created once per instance.
            if ((this.ICGetWhseProductDataGeneralOperationCompleted == null))
            {
                this.ICGetWhseProductDataGeneralOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataGeneralOperationCompleted);
            }
            // userState goes with the call into the event args.
            this.InvokeAsync("ICGetWhseProductDataGeneral", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataGeneralOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the notice into the typed event.
        /// </summary>
        private void OnICGetWhseProductDataGeneralOperationCompleted(object arg)
        {
            // The handler is read at completion, and nothing is raised without one.
            if ((this.ICGetWhseProductDataGeneralCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Element 0 of Results is the general warehouse response.
                this.ICGetWhseProductDataGeneralCompleted(this, new ICGetWhseProductDataGeneralCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// V2 warehouse query, with its own action and types distinct from the non-V2 operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataGeneralV2", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataGeneralV2Response ICGetWhseProductDataGeneralV2(string connectString, string userCode, string password, ICGetWhseProductDataGeneralV2Request requestObject)
        {
            // Blocking call. Failures are thrown as exceptions.
            object[] results = this.Invoke("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Casts element 0 to the V2 warehouse response.
            return ((ICGetWhseProductDataGeneralV2Response)(results[0]));
        }

        /// <summary>
        /// Begin form for the V2 warehouse query.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataGeneralV2(string connectString, string userCode, string password, ICGetWhseProductDataGeneralV2Request requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Pairs with BeginICGetWhseProductDataGeneralV2.
        /// </summary>
        public ICGetWhseProductDataGeneralV2Response EndICGetWhseProductDataGeneralV2(System.IAsyncResult asyncResult)
        {
            // Blocks until complete and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataGeneralV2Response)(results[0]));
        }

        /// <summary>
        /// Null userState shorthand.
        /// </summary>
        public void ICGetWhseProductDataGeneralV2Async(string connectString, string userCode, string password, ICGetWhseProductDataGeneralV2Request requestObject)
        {
            this.ICGetWhseProductDataGeneralV2Async(connectString, userCode, password, requestObject, null);
        }

        /// <summary>
        /// The outcome arrives via ICGetWhseProductDataGeneralV2Completed.
        /// </summary>
        public void ICGetWhseProductDataGeneralV2Async(string connectString, string userCode, string password, ICGetWhseProductDataGeneralV2Request requestObject, object userState)
        {
            // The callback is built on first use and then reused.
            if ((this.ICGetWhseProductDataGeneralV2OperationCompleted == null))
            {
                this.ICGetWhseProductDataGeneralV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetWhseProductDataGeneralV2OperationCompleted);
            }
            // Same argument order as the blocking V2 call.
            this.InvokeAsync("ICGetWhseProductDataGeneralV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.ICGetWhseProductDataGeneralV2OperationCompleted, userState);
        }

        /// <summary>
        /// Builds the typed V2 completion args.
        /// </summary>
        private void OnICGetWhseProductDataGeneralV2OperationCompleted(object arg)
        {
            // With no subscriber, the outcome is discarded.
            if ((this.ICGetWhseProductDataGeneralV2Completed != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results element 0 is the V2 warehouse response.
                this.ICGetWhseProductDataGeneralV2Completed(this, new ICGetWhseProductDataGeneralV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Action and wrapper element for the warehouse ordering-data query.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/ICGetWhseProductDataOrdering", RequestNamespace = "Nxtrend.WS", ResponseNamespace = "Nxtrend.WS", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetWhseProductDataOrderingResponse ICGetWhseProductDataOrdering(string connectString, string userCode, string password, ICGetWhseProductDataOrderingRequest requestObject)
        {
            // Blocks for the round trip. The name string must match this method's name.
            object[] results = this.Invoke("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Element 0 cast to the ordering response, or null if element 0 is null.
            return ((ICGetWhseProductDataOrderingResponse)(results[0]));
        }

        /// <summary>
        /// Example: BeginICGetWhseProductDataOrdering(cs, user, pwd, req, cb, 3) returns at once.
        /// In cb, ar.AsyncState is 3, and EndICGetWhseProductDataOrdering(ar) yields the response.
        /// </summary>
        public System.IAsyncResult BeginICGetWhseProductDataOrdering(string connectString, string userCode, string password, ICGetWhseProductDataOrderingRequest requestObject, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ICGetWhseProductDataOrdering", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }

        /// <summary>
        /// Must be given the IAsyncResult from BeginICGetWhseProductDataOrdering.
        /// </summary>
        public ICGetWhseProductDataOrderingResponse EndICGetWhseProductDataOrdering(System.IAsyncResult asyncResult)
        {
            // Waits if the call is still running and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetWhseProductDataOrderingResponse)(results[0]));
        }

        /// <summary>
        /// Event-based shorthand that passes a null userState, so its Completed event reports
        /// UserState as null.
        /// </summary>
        public void ICGetWhseProductDataOrderingAsync(string connectString, string userCode, string password, ICGetWhseProductDataOrderingRequest requestObject)
        {
            // Delegates to the overload that takes a userState, which starts the call and reports
            // its outcome through the operation's Completed event.
            this.ICGetWhseProductDataOrderingAsync(connectString, userCode, password, requestObject, null);
        }
    }
}
