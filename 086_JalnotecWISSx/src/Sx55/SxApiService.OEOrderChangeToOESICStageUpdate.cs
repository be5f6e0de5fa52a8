/*
 * Calls order-entry operations of a remote SOAP service: each operation takes a connect string,
 * user code, password and a typed request object, and gives back the matching typed response. Most
 * operations offer three calling styles. The blocking style goes through Invoke. The Begin/End
 * pair goes through BeginInvoke and EndInvoke. The event style goes through InvokeAsync, whose
 * completion passes through a per-operation SendOrPostCallback field to a private handler that
 * raises that operation's public Completed event. Every style sends the same four-element argument
 * array under the same operation name, so the name string, the SOAP attribute and the argument
 * order must stay in step.
 */
namespace Jalnotec.WIS.Sx.Sx55
{
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class SxApiService {
        
        /// <summary>
        /// Forwards with a null user state, so the completion event args report UserState as null
        /// and cannot tell overlapping hold-all calls apart by state.
        /// </summary>
        public void OEHoldAllOrdersAsync(string connectString, string userCode, string password, OEHoldAllOrdersRequest requestObject) {
            this.OEHoldAllOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns at once without waiting for the server; the outcome of the call is delivered
        /// only through the OEHoldAllOrdersCompleted event, never as a return value from here.
        /// </summary>
        public void OEHoldAllOrdersAsync(string connectString, string userCode, string password, OEHoldAllOrdersRequest requestObject, object userState) {
            // Built on the first async hold-all call and then reused by every later one on this
            // instance; InvokeAsync posts this delegate back when the request finishes.
            if ((this.OEHoldAllOrdersOperationCompleted == null)) {
                this.OEHoldAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEHoldAllOrdersOperationCompleted);
            }
            // The name string is how the base protocol finds this operation's serialization
            // mapping, so it must equal the name of the matching SOAP method, and the array must
            // follow that method's parameter order.
            this.InvokeAsync("OEHoldAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEHoldAllOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the callback posted by InvokeAsync; arg is the InvokeCompletedEventArgs
        /// built by the base protocol, which carries results, error, cancel flag and user state
        /// together.
        /// </summary>
        private void OnOEHoldAllOrdersOperationCompleted(object arg) {
            // With no subscriber the result and any error are dropped without notice: nothing is
            // thrown and nothing is stored on the proxy.
            if ((this.OEHoldAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors and cancellation travel inside the event args instead of being thrown, so
                // a handler has to check Error and Cancelled before it reads the results.
                this.OEHoldAllOrdersCompleted(this, new OEHoldAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first string is the SOAPAction header. Wrapped style nests the four parameters as
        /// child elements of one request element named after the method, in the namespace given
        /// here. Literal use writes them as plain schema-typed XML rather than SOAP-encoded XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEOrderChange", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEOrderChangeResponse OEOrderChange(string connectString, string userCode, string password, OEOrderChangeRequest requestObject) {
            // Blocks the calling thread until the reply arrives; a SOAP fault from the server
            // surfaces here as a SoapException, and a transport failure as a WebException.
            object[] results = this.Invoke("OEOrderChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Invoke returns the return value first, followed by any out values; with no out or
            // ref parameters the array has exactly one element, so index 0 is the whole response.
            // Example: a reply holding one order-change response gives results of length 1, and
            // results[0] is that response.
            return ((OEOrderChangeResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the request and returns an IAsyncResult at once; callback, when not null, runs
        /// after the reply is in, and asyncState is returned through IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginOEOrderChange(string connectString, string userCode, string password, OEOrderChangeRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEOrderChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginOEOrderChange on this same proxy; it waits if
        /// the call is still running, and a fault from the call is thrown here rather than from
        /// Begin.
        /// </summary>
        public OEOrderChangeResponse EndOEOrderChange(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unwraps the same one-element array as the blocking call, so both paths yield the
            // same response type.
            return ((OEOrderChangeResponse)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the event-style call when the caller needs no state back in the completion
        /// args.
        /// </summary>
        public void OEOrderChangeAsync(string connectString, string userCode, string password, OEOrderChangeRequest requestObject) {
            this.OEOrderChangeAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style variant of OEOrderChange: returns immediately, and the caller learns of
        /// success, failure or cancellation only by handling OEOrderChangeCompleted.
        /// </summary>
        public void OEOrderChangeAsync(string connectString, string userCode, string password, OEOrderChangeRequest requestObject, object userState) {
            // Checked on every call but assigned only once per instance, so repeated async order
            // changes share one delegate.
            if ((this.OEOrderChangeOperationCompleted == null)) {
                this.OEOrderChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderChangeOperationCompleted);
            }
            // userState is passed along untouched and comes back as UserState on the event args,
            // which lets one handler match replies to overlapping order changes.
            this.InvokeAsync("OEOrderChange", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEOrderChangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base protocol's generic completion data into the order-change-specific
        /// event args that subscribers receive.
        /// </summary>
        private void OnOEOrderChangeOperationCompleted(object arg) {
            // A missing subscriber makes the whole completion a no-op.
            if ((this.OEOrderChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEOrderChangeCompleted(this, new OEOrderChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the other operations here; only the action string and method name
        /// differ, and the last segment of the action equals the operation name passed to Invoke
        /// below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEOrderCopyConvert", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEOrderCopyConvertResponse OEOrderCopyConvert(string connectString, string userCode, string password, OEOrderCopyConvertRequest requestObject) {
            // The connect string, user code and password are sent as ordinary body parameters
            // beside the request object, in that order; reordering the array would bind values to
            // the wrong XML elements.
            object[] results = this.Invoke("OEOrderCopyConvert", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // If the deserialized response is null, the cast lets it through and the caller
            // receives null rather than an exception.
            return ((OEOrderCopyConvertResponse)(results[0]));
        }
        
        /// <summary>
        /// Nothing blocks here; the IAsyncResult returned is the one that must later be handed to
        /// EndOEOrderCopyConvert to collect the response.
        /// </summary>
        public System.IAsyncResult BeginOEOrderCopyConvert(string connectString, string userCode, string password, OEOrderCopyConvertRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEOrderCopyConvert", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs only with BeginOEOrderCopyConvert; the response is read from index 0 exactly as in
        /// the blocking copy/convert call.
        /// </summary>
        public OEOrderCopyConvertResponse EndOEOrderCopyConvert(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEOrderCopyConvertResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so completion args for this call carry no caller state.
        /// </summary>
        public void OEOrderCopyConvertAsync(string connectString, string userCode, string password, OEOrderCopyConvertRequest requestObject) {
            this.OEOrderCopyConvertAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Returns immediately; the copy/convert result reaches the caller only through
        /// OEOrderCopyConvertCompleted.
        /// </summary>
        public void OEOrderCopyConvertAsync(string connectString, string userCode, string password, OEOrderCopyConvertRequest requestObject, object userState) {
            // Lazy creation keeps one delegate per operation per proxy instead of allocating one
            // on every call.
            if ((this.OEOrderCopyConvertOperationCompleted == null)) {
                this.OEOrderCopyConvertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderCopyConvertOperationCompleted);
            }
            // The operation name here must match the one used by the blocking and Begin variants,
            // or the base protocol would serialize against a different method's mapping.
            this.InvokeAsync("OEOrderCopyConvert", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEOrderCopyConvertOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for copy/convert; it forwards the posted InvokeCompletedEventArgs and
        /// adds no logic of its own.
        /// </summary>
        private void OnOEOrderCopyConvertOperationCompleted(object arg) {
            if ((this.OEOrderCopyConvertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The caller's userState is copied into the new args so handlers can tell which
                // copy/convert request finished.
                this.OEOrderCopyConvertCompleted(this, new OEOrderCopyConvertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action string and request/response element names for delete-or-cancel; the server
        /// chooses the operation by this action and the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEOrderDeleteOrCancel", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEOrderDeleteOrCancelResponse OEOrderDeleteOrCancel(string connectString, string userCode, string password, OEOrderDeleteOrCancelRequest requestObject) {
            // One blocking round trip: the request object is serialized, sent with the
            // credentials, and the reply is deserialized before this line returns.
            object[] results = this.Invoke("OEOrderDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // A reply of another type than OEOrderDeleteOrCancelResponse would make this cast
            // throw InvalidCastException.
            return ((OEOrderDeleteOrCancelResponse)(results[0]));
        }
        
        /// <summary>
        /// asyncState belongs only to this Begin/End pair and is unrelated to the userState of the
        /// event-based variant.
        /// </summary>
        public System.IAsyncResult BeginOEOrderDeleteOrCancel(string connectString, string userCode, string password, OEOrderDeleteOrCancelRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEOrderDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the delete-or-cancel call here, so callers wrap End, not Begin,
        /// in their error handling.
        /// </summary>
        public OEOrderDeleteOrCancelResponse EndOEOrderDeleteOrCancel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEOrderDeleteOrCancelResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload for callers that need no state back in the completion args.
        /// </summary>
        public void OEOrderDeleteOrCancelAsync(string connectString, string userCode, string password, OEOrderDeleteOrCancelRequest requestObject) {
            this.OEOrderDeleteOrCancelAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Starts delete-or-cancel in the background; the reply is reported by raising
        /// OEOrderDeleteOrCancelCompleted.
        /// </summary>
        public void OEOrderDeleteOrCancelAsync(string connectString, string userCode, string password, OEOrderDeleteOrCancelRequest requestObject, object userState) {
            // Set up once and reused, so every async delete-or-cancel on this proxy routes through
            // the same handler.
            if ((this.OEOrderDeleteOrCancelOperationCompleted == null)) {
                this.OEOrderDeleteOrCancelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderDeleteOrCancelOperationCompleted);
            }
            // The callback passed here is what the base protocol posts when the request completes,
            // which leads to the handler below.
            this.InvokeAsync("OEOrderDeleteOrCancel", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEOrderDeleteOrCancelOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the posted completion and turns it into the typed delete-or-cancel event args.
        /// </summary>
        private void OnOEOrderDeleteOrCancelOperationCompleted(object arg) {
            // Reads the event once for the null check and again for the call, so a handler removed
            // in between by another thread would not be seen by the check.
            if ((this.OEOrderDeleteOrCancelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEOrderDeleteOrCancelCompleted(this, new OEOrderDeleteOrCancelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ship/unship has its own request and response types, so the compiler stops a request of
        /// another operation from being sent to this action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEOrderShipUnship", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEOrderShipUnshipResponse OEOrderShipUnship(string connectString, string userCode, string password, OEOrderShipUnshipRequest requestObject) {
            // Blocks until the ship/unship reply arrives or an exception is raised.
            object[] results = this.Invoke("OEOrderShipUnship", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Only index 0 is read because the operation declares no out parameters.
            return ((OEOrderShipUnshipResponse)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of ship/unship; callback runs once the reply has been read.
        /// </summary>
        public System.IAsyncResult BeginOEOrderShipUnship(string connectString, string userCode, string password, OEOrderShipUnshipRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEOrderShipUnship", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes ship/unship; waits for the reply if the call has not finished yet.
        /// </summary>
        public OEOrderShipUnshipResponse EndOEOrderShipUnship(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEOrderShipUnshipResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes null as user state to the full event-style overload.
        /// </summary>
        public void OEOrderShipUnshipAsync(string connectString, string userCode, string password, OEOrderShipUnshipRequest requestObject) {
            this.OEOrderShipUnshipAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style ship/unship: errors reach the caller through the Error property of the event
        /// args, not as an exception from this method.
        /// </summary>
        public void OEOrderShipUnshipAsync(string connectString, string userCode, string password, OEOrderShipUnshipRequest requestObject, object userState) {
            // Same lazy set-up as the other operations: one delegate per operation, created when
            // the first async ship/unship is made.
            if ((this.OEOrderShipUnshipOperationCompleted == null)) {
                this.OEOrderShipUnshipOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEOrderShipUnshipOperationCompleted);
            }
            // The four values go in the same order as the blocking call's parameters, which the
            // shared mapping relies on.
            this.InvokeAsync("OEOrderShipUnship", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEOrderShipUnshipOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handler for the posted ship/unship completion.
        /// </summary>
        private void OnOEOrderShipUnshipOperationCompleted(object arg) {
            if ((this.OEOrderShipUnshipCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged into the typed
                // args.
                this.OEOrderShipUnshipCompleted(this, new OEOrderShipUnshipCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the credit-card preauthorization call; the request and response shapes come
        /// from the typed request and response classes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPreauthCreditCard", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPreauthCreditCardResponse OEPreauthCreditCard(string connectString, string userCode, string password, OEPreauthCreditCardRequest requestObject) {
            // The request object travels as the fourth wrapped element after the three string
            // parameters.
            object[] results = this.Invoke("OEPreauthCreditCard", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the server's typed preauthorization response as deserialized, with no
            // further checks here.
            return ((OEPreauthCreditCardResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the preauthorization pair; the returned IAsyncResult must be kept for
        /// EndOEPreauthCreditCard.
        /// </summary>
        public System.IAsyncResult BeginOEPreauthCreditCard(string connectString, string userCode, string password, OEPreauthCreditCardRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPreauthCreditCard", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the preauthorization call and yields the same response type as the blocking
        /// variant.
        /// </summary>
        public OEPreauthCreditCardResponse EndOEPreauthCreditCard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPreauthCreditCardResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void OEPreauthCreditCardAsync(string connectString, string userCode, string password, OEPreauthCreditCardRequest requestObject) {
            this.OEPreauthCreditCardAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style preauthorization; the result arrives through OEPreauthCreditCardCompleted.
        /// </summary>
        public void OEPreauthCreditCardAsync(string connectString, string userCode, string password, OEPreauthCreditCardRequest requestObject, object userState) {
            // Created once per proxy instance and then reused.
            if ((this.OEPreauthCreditCardOperationCompleted == null)) {
                this.OEPreauthCreditCardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPreauthCreditCardOperationCompleted);
            }
            // The user state is handed back untouched in the completion args.
            this.InvokeAsync("OEPreauthCreditCard", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPreauthCreditCardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into the typed preauthorization args and raises the
        /// event if anyone listens.
        /// </summary>
        private void OnOEPreauthCreditCardOperationCompleted(object arg) {
            if ((this.OEPreauthCreditCardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPreauthCreditCardCompleted(this, new OEPreauthCreditCardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action for single-item pricing; the versioned pricing calls below each have their own
        /// action and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricing", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingResponse OEPricing(string connectString, string userCode, string password, OEPricingRequest requestObject) {
            // Blocking pricing request; it returns only after the reply is deserialized.
            object[] results = this.Invoke("OEPricing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 holds the deserialized pricing response.
            return ((OEPricingResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts pricing without waiting; pair it with EndOEPricing.
        /// </summary>
        public System.IAsyncResult BeginOEPricing(string connectString, string userCode, string password, OEPricingRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault from the pricing call is thrown here.
        /// </summary>
        public OEPricingResponse EndOEPricing(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingResponse)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes no user state.
        /// </summary>
        public void OEPricingAsync(string connectString, string userCode, string password, OEPricingRequest requestObject) {
            this.OEPricingAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style pricing; completion is reported through OEPricingCompleted.
        /// </summary>
        public void OEPricingAsync(string connectString, string userCode, string password, OEPricingRequest requestObject, object userState) {
            // The delegate is created on the first async pricing call only.
            if ((this.OEPricingOperationCompleted == null)) {
                this.OEPricingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingOperationCompleted);
            }
            // Operation name and argument order match the blocking OEPricing method.
            this.InvokeAsync("OEPricing", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted for pricing and raises the typed event.
        /// </summary>
        private void OnOEPricingOperationCompleted(object arg) {
            if ((this.OEPricingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingCompleted(this, new OEPricingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Multiple-item pricing uses its own action and request and response types, apart from
        /// single-item pricing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingMultiple", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingMultipleResponse OEPricingMultiple(string connectString, string userCode, string password, OEPricingMultipleRequest requestObject) {
            // The request object carries the items to price; this layer passes it through without
            // inspecting it.
            object[] results = this.Invoke("OEPricingMultiple", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the typed response for the multiple-item pricing call.
            return ((OEPricingMultipleResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the multiple-item pricing pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingMultiple(string connectString, string userCode, string password, OEPricingMultipleRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingMultiple", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the multiple-item pricing response or throws the call's fault.
        /// </summary>
        public OEPricingMultipleResponse EndOEPricingMultiple(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingMultipleResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state.
        /// </summary>
        public void OEPricingMultipleAsync(string connectString, string userCode, string password, OEPricingMultipleRequest requestObject) {
            this.OEPricingMultipleAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style multiple-item pricing reported through OEPricingMultipleCompleted.
        /// </summary>
        public void OEPricingMultipleAsync(string connectString, string userCode, string password, OEPricingMultipleRequest requestObject, object userState) {
            if ((this.OEPricingMultipleOperationCompleted == null)) {
                this.OEPricingMultipleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleOperationCompleted);
            }
            // The callback field set up just above is the completion target.
            this.InvokeAsync("OEPricingMultiple", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingMultipleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed multiple-item pricing event with the unchanged completion data.
        /// </summary>
        private void OnOEPricingMultipleOperationCompleted(object arg) {
            if ((this.OEPricingMultipleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingMultipleCompleted(this, new OEPricingMultipleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 of multiple-item pricing is a separate action with its own request and response
        /// types; a request of one version cannot be passed to another version's method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingMultipleV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingMultipleV2Response OEPricingMultipleV2(string connectString, string userCode, string password, OEPricingMultipleV2Request requestObject) {
            // Sends under the name OEPricingMultipleV2, which must match this method for the base
            // protocol's mapping lookup.
            object[] results = this.Invoke("OEPricingMultipleV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 is the V2 response.
            return ((OEPricingMultipleV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the V2 multiple-item pricing pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingMultipleV2(string connectString, string userCode, string password, OEPricingMultipleV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingMultipleV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends V2 multiple-item pricing; faults surface here.
        /// </summary>
        public OEPricingMultipleV2Response EndOEPricingMultipleV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingMultipleV2Response)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void OEPricingMultipleV2Async(string connectString, string userCode, string password, OEPricingMultipleV2Request requestObject) {
            this.OEPricingMultipleV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style V2 multiple-item pricing.
        /// </summary>
        public void OEPricingMultipleV2Async(string connectString, string userCode, string password, OEPricingMultipleV2Request requestObject, object userState) {
            // Each version keeps its own callback field, so completions of different versions
            // never share a handler.
            if ((this.OEPricingMultipleV2OperationCompleted == null)) {
                this.OEPricingMultipleV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleV2OperationCompleted);
            }
            this.InvokeAsync("OEPricingMultipleV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingMultipleV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises OEPricingMultipleV2Completed when subscribed.
        /// </summary>
        private void OnOEPricingMultipleV2OperationCompleted(object arg) {
            if ((this.OEPricingMultipleV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingMultipleV2Completed(this, new OEPricingMultipleV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V3 of multiple-item pricing, again with its own action and types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingMultipleV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingMultipleV3Response OEPricingMultipleV3(string connectString, string userCode, string password, OEPricingMultipleV3Request requestObject) {
            // Blocking V3 call, built the same way as the earlier versions.
            object[] results = this.Invoke("OEPricingMultipleV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the V3 response from index 0.
            return ((OEPricingMultipleV3Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the V3 pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingMultipleV3(string connectString, string userCode, string password, OEPricingMultipleV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingMultipleV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the V3 call and returns its response.
        /// </summary>
        public OEPricingMultipleV3Response EndOEPricingMultipleV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingMultipleV3Response)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload for V3.
        /// </summary>
        public void OEPricingMultipleV3Async(string connectString, string userCode, string password, OEPricingMultipleV3Request requestObject) {
            this.OEPricingMultipleV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style V3 multiple-item pricing.
        /// </summary>
        public void OEPricingMultipleV3Async(string connectString, string userCode, string password, OEPricingMultipleV3Request requestObject, object userState) {
            if ((this.OEPricingMultipleV3OperationCompleted == null)) {
                this.OEPricingMultipleV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingMultipleV3OperationCompleted);
            }
            this.InvokeAsync("OEPricingMultipleV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingMultipleV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes the V3 completion to OEPricingMultipleV3Completed.
        /// </summary>
        private void OnOEPricingMultipleV3OperationCompleted(object arg) {
            if ((this.OEPricingMultipleV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingMultipleV3Completed(this, new OEPricingMultipleV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V2 of single-item pricing; it is a different operation from OEPricingMultipleV2 despite
        /// the shared version suffix.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingV2Response OEPricingV2(string connectString, string userCode, string password, OEPricingV2Request requestObject) {
            // Blocking V2 single-item pricing.
            object[] results = this.Invoke("OEPricingV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 carries the V2 single-item response.
            return ((OEPricingV2Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the V2 single-item pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingV2(string connectString, string userCode, string password, OEPricingV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends V2 single-item pricing.
        /// </summary>
        public OEPricingV2Response EndOEPricingV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingV2Response)(results[0]));
        }
        
        public void OEPricingV2Async(string connectString, string userCode, string password, OEPricingV2Request requestObject) {
            this.OEPricingV2Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style V2 single-item pricing.
        /// </summary>
        public void OEPricingV2Async(string connectString, string userCode, string password, OEPricingV2Request requestObject, object userState) {
            if ((this.OEPricingV2OperationCompleted == null)) {
                this.OEPricingV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV2OperationCompleted);
            }
            this.InvokeAsync("OEPricingV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingV2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises OEPricingV2Completed with the typed args.
        /// </summary>
        private void OnOEPricingV2OperationCompleted(object arg) {
            if ((this.OEPricingV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingV2Completed(this, new OEPricingV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V3 single-item pricing action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingV3", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingV3Response OEPricingV3(string connectString, string userCode, string password, OEPricingV3Request requestObject) {
            // Blocking V3 single-item pricing call.
            object[] results = this.Invoke("OEPricingV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEPricingV3Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the V3 single-item pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingV3(string connectString, string userCode, string password, OEPricingV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the V3 single-item call.
        /// </summary>
        public OEPricingV3Response EndOEPricingV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingV3Response)(results[0]));
        }
        
        public void OEPricingV3Async(string connectString, string userCode, string password, OEPricingV3Request requestObject) {
            this.OEPricingV3Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style V3 single-item pricing.
        /// </summary>
        public void OEPricingV3Async(string connectString, string userCode, string password, OEPricingV3Request requestObject, object userState) {
            if ((this.OEPricingV3OperationCompleted == null)) {
                this.OEPricingV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV3OperationCompleted);
            }
            this.InvokeAsync("OEPricingV3", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingV3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises OEPricingV3Completed if subscribed.
        /// </summary>
        private void OnOEPricingV3OperationCompleted(object arg) {
            if ((this.OEPricingV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingV3Completed(this, new OEPricingV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// V4 single-item pricing action, with its own request and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEPricingV4", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEPricingV4Response OEPricingV4(string connectString, string userCode, string password, OEPricingV4Request requestObject) {
            // Blocking V4 call.
            object[] results = this.Invoke("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((OEPricingV4Response)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the V4 pair.
        /// </summary>
        public System.IAsyncResult BeginOEPricingV4(string connectString, string userCode, string password, OEPricingV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the V4 call; faults are thrown here.
        /// </summary>
        public OEPricingV4Response EndOEPricingV4(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEPricingV4Response)(results[0]));
        }
        
        public void OEPricingV4Async(string connectString, string userCode, string password, OEPricingV4Request requestObject) {
            this.OEPricingV4Async(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style V4 pricing, reported through OEPricingV4Completed.
        /// </summary>
        public void OEPricingV4Async(string connectString, string userCode, string password, OEPricingV4Request requestObject, object userState) {
            if ((this.OEPricingV4OperationCompleted == null)) {
                this.OEPricingV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEPricingV4OperationCompleted);
            }
            this.InvokeAsync("OEPricingV4", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEPricingV4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Typed completion handler for V4.
        /// </summary>
        private void OnOEPricingV4OperationCompleted(object arg) {
            if ((this.OEPricingV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEPricingV4Completed(this, new OEPricingV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Action for releasing all orders.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OEReleaseAllOrders", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEReleaseAllOrdersResponse OEReleaseAllOrders(string connectString, string userCode, string password, OEReleaseAllOrdersRequest requestObject) {
            // Blocks until the release-all reply arrives.
            object[] results = this.Invoke("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Returns the release-all response from index 0.
            return ((OEReleaseAllOrdersResponse)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the release-all pair.
        /// </summary>
        public System.IAsyncResult BeginOEReleaseAllOrders(string connectString, string userCode, string password, OEReleaseAllOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the release-all call.
        /// </summary>
        public OEReleaseAllOrdersResponse EndOEReleaseAllOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEReleaseAllOrdersResponse)(results[0]));
        }
        
        public void OEReleaseAllOrdersAsync(string connectString, string userCode, string password, OEReleaseAllOrdersRequest requestObject) {
            this.OEReleaseAllOrdersAsync(connectString, userCode, password, requestObject, null);
        }
        
        /// <summary>
        /// Event-style release-all; the outcome comes through OEReleaseAllOrdersCompleted.
        /// </summary>
        public void OEReleaseAllOrdersAsync(string connectString, string userCode, string password, OEReleaseAllOrdersRequest requestObject, object userState) {
            if ((this.OEReleaseAllOrdersOperationCompleted == null)) {
                this.OEReleaseAllOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEReleaseAllOrdersOperationCompleted);
            }
            this.InvokeAsync("OEReleaseAllOrders", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.OEReleaseAllOrdersOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the release-all event when a handler is attached.
        /// </summary>
        private void OnOEReleaseAllOrdersOperationCompleted(object arg) {
            if ((this.OEReleaseAllOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEReleaseAllOrdersCompleted(this, new OEReleaseAllOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the stage-update operation, following the same wrapped literal pattern as
        /// every other operation here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/OESICStageUpdate", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OESICStageUpdateResponse OESICStageUpdate(string connectString, string userCode, string password, OESICStageUpdateRequest requestObject) {
            // Blocking stage-update call; the request object is sent after the three credential
            // strings.
            object[] results = this.Invoke("OESICStageUpdate", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            // Index 0 holds the typed stage-update response; a reply of another type would make
            // this cast throw.
            return ((OESICStageUpdateResponse)(results[0]));
        }
    }
}
