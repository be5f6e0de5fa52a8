/*
 * Client-side SOAP proxy for a part-maintenance web service: each remote operation is exposed as a
 * blocking call, a pair of asynchronous starters and a private completion relay. A blocking call
 * packs its arguments into an object array in the service's parameter order and hands it to the
 * base class Invoke. It then unpacks the returned object array: the part dataset is at index 0,
 * and out values follow in declaration order. An asynchronous call caches one SendOrPostCallback
 * per operation and starts InvokeAsync. When the call finishes, the relay repackages the base
 * class's completion arguments into an operation-specific event argument and raises that
 * operation's Completed event.
 */
using System.Web.Services;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Web.Services3;

namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Xml.Serialization;
    using System.Web.Services;
    
    
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <remarks/>
        public void ChangePartBuyToOrderAsync(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Forwards with a null user state. The base class tracks pending asynchronous calls by
            // their state object, so a second call started through this overload while the first
            // is still pending is refused; pass distinct userState values to run calls side by
            // side.
            this.ChangePartBuyToOrderAsync(CompanyID, ipBuyToOrder, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartBuyToOrderAsync(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // The completion delegate is created on first use and then kept in the field for every
            // later call of this operation on the same proxy instance. This avoids allocating a
            // new delegate per call.
            if ((this.ChangePartBuyToOrderOperationCompleted == null)) {
                // The delegate is bound to this instance's relay method, so completions are routed
                // back through this proxy's Completed event.
                this.ChangePartBuyToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartBuyToOrderOperationCompleted);
            }
            // Returns as soon as the request is started; the outcome arrives only through the
            // cached callback. The argument order in the array must match the service's parameter
            // order, because the base class maps array entries to SOAP parameters by position.
            this.InvokeAsync("ChangePartBuyToOrder", new object[] {
                        CompanyID,
                        ipBuyToOrder,
                        ds,
                        callContextIn}, this.ChangePartBuyToOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class signals completion of a ChangePartBuyToOrder call. It does
        /// nothing unless a handler is attached, so an unobserved result, including any error, is
        /// simply dropped.
        /// </summary>
        private void OnChangePartBuyToOrderOperationCompleted(object arg) {
            if ((this.ChangePartBuyToOrderCompleted != null)) {
                // The base class passes its completion data as an InvokeCompletedEventArgs boxed
                // in object, so this cast matches what InvokeAsync delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results has the same layout as the blocking call's return array. Error carries a
                // fault instead of throwing it, Cancelled reports cancellation, and UserState is
                // whatever token the caller supplied (null via the short overload).
                this.ChangePartBuyToOrderCompleted(this, new ChangePartBuyToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartCommodityCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartCommodityCode(string CompanyID, string newCommodityCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Blocks until the SOAP response arrives. A fault from the service surfaces here as an
            // exception rather than as a return value. The ds argument is serialized into the
            // request, so the caller's object is not updated and any server-side changes come back
            // only through the returned dataset.
            object[] results = this.Invoke("ChangePartCommodityCode", new object[] {
                        CompanyID,
                        newCommodityCode,
                        ds,
                        callContextIn});
            // Index 1 is the first out value after the return value. This method has one out
            // parameter, so the call context is at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Index 0 always holds the operation's return value. Here it is the part dataset
            // rebuilt from the response, which callers should use in place of the ds they sent.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartCommodityCodeAsync(string CompanyID, string newCommodityCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Same null-state forwarding as the other short overloads. Only one commodity-code
            // change can be outstanding through this overload at a time.
            this.ChangePartCommodityCodeAsync(CompanyID, newCommodityCode, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartCommodityCodeAsync(string CompanyID, string newCommodityCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Shares the lazy, once-per-instance delegate caching used by every asynchronous
            // starter in this class. Only the field and the target relay differ.
            if ((this.ChangePartCommodityCodeOperationCompleted == null)) {
                // Binds completion of ChangePartCommodityCode calls to
                // OnChangePartCommodityCodeOperationCompleted.
                this.ChangePartCommodityCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartCommodityCodeOperationCompleted);
            }
            // The operation name string passed here must match the blocking method's name. The
            // base class resolves the SOAP action and parameter layout from the method of that
            // name, including its SoapDocumentMethod attribute.
            this.InvokeAsync("ChangePartCommodityCode", new object[] {
                        CompanyID,
                        newCommodityCode,
                        ds,
                        callContextIn}, this.ChangePartCommodityCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion of a commodity-code change to ChangePartCommodityCodeCompleted, if
        /// anyone listens.
        /// </summary>
        private void OnChangePartCommodityCodeOperationCompleted(object arg) {
            if ((this.ChangePartCommodityCodeCompleted != null)) {
                // The cast matches the argument type InvokeAsync hands to the callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new event args wrap the raw Results array. Its element 0 is the dataset and
                // element 1 the call context, mirroring the blocking call.
                this.ChangePartCommodityCodeCompleted(this, new ChangePartCommodityCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartGlobalPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartGlobalPart(string CompanyID, bool proposedGlobalPart, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The bool proposedGlobalPart goes over the wire as a literal value in the wrapped
            // request element, in second position after CompanyID.
            object[] results = this.Invoke("ChangePartGlobalPart", new object[] {
                        CompanyID,
                        proposedGlobalPart,
                        ds,
                        callContextIn});
            // The call context returned by the service is separate from callContextIn and is the
            // one to carry forward into later calls.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Cast assumes the service returned a part dataset at index 0; a mismatched response
            // type would fail here with an invalid cast.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartGlobalPartAsync(string CompanyID, bool proposedGlobalPart, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // The convenience overload supplies no state object, so the completed event cannot
            // tell concurrent global-part calls apart.
            this.ChangePartGlobalPartAsync(CompanyID, proposedGlobalPart, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartGlobalPartAsync(string CompanyID, bool proposedGlobalPart, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Null check guarantees that the delegate is created only once per proxy instance for
            // this operation.
            if ((this.ChangePartGlobalPartOperationCompleted == null)) {
                this.ChangePartGlobalPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartGlobalPartOperationCompleted);
            }
            // The four-element array mirrors the blocking call's argument list in the same order.
            this.InvokeAsync("ChangePartGlobalPart", new object[] {
                        CompanyID,
                        proposedGlobalPart,
                        ds,
                        callContextIn}, this.ChangePartGlobalPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands ChangePartGlobalPart results to subscribers. With no subscriber the outcome is
        /// ignored.
        /// </summary>
        private void OnChangePartGlobalPartOperationCompleted(object arg) {
            if ((this.ChangePartGlobalPartCompleted != null)) {
                // The base class always supplies this argument type to callbacks registered
                // through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this proxy, letting one handler serve several
                // proxy instances.
                this.ChangePartGlobalPartCompleted(this, new ChangePartGlobalPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartNum", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartNum(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The proposedPartNum string is sent as given; no trimming or validation happens on
            // the client side before the request.
            object[] results = this.Invoke("ChangePartNum", new object[] {
                        CompanyID,
                        proposedPartNum,
                        ds,
                        callContextIn});
            // Only one out parameter exists, so the results array has two elements: dataset then
            // context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Callers must take this returned dataset, since the part-number change is reflected
            // only in the server's response.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartNumAsync(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Uses null as the user state, which the handler will see in the event args'
            // UserState.
            this.ChangePartNumAsync(CompanyID, proposedPartNum, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartNumAsync(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the callback so it exists before InvokeAsync needs it, and reuses it
            // on later calls.
            if ((this.ChangePartNumOperationCompleted == null)) {
                this.ChangePartNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartNumOperationCompleted);
            }
            // The operation name here and the relay registered above must stay paired. Otherwise a
            // completion would be raised on the wrong event.
            this.InvokeAsync("ChangePartNum", new object[] {
                        CompanyID,
                        proposedPartNum,
                        ds,
                        callContextIn}, this.ChangePartNumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the raw completion of ChangePartNum into a ChangePartNumCompleted event.
        /// </summary>
        private void OnChangePartNumOperationCompleted(object arg) {
            if ((this.ChangePartNumCompleted != null)) {
                // Unwraps the base class's completion data for repackaging.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancellation and error states are passed through unchanged, so handlers must
                // check Error and Cancelled before trusting the results.
                this.ChangePartNumCompleted(this, new ChangePartNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartPlantBuyToOrder", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartPlantBuyToOrder(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Same request shape as the buy-to-order change: company, a bool flag, the dataset and
            // the call context, in that order.
            object[] results = this.Invoke("ChangePartPlantBuyToOrder", new object[] {
                        CompanyID,
                        ipBuyToOrder,
                        ds,
                        callContextIn});
            // The context returned here can differ from the one sent, so later calls should pass
            // this value.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The plant-level change comes back inside the returned part dataset.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartPlantBuyToOrderAsync(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Forwards with null state to the full overload.
            this.ChangePartPlantBuyToOrderAsync(CompanyID, ipBuyToOrder, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartPlantBuyToOrderAsync(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Same caching rule: the callback is built once per proxy instance and shared by every
            // ChangePartPlantBuyToOrder call on it.
            if ((this.ChangePartPlantBuyToOrderOperationCompleted == null)) {
                this.ChangePartPlantBuyToOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartPlantBuyToOrderOperationCompleted);
            }
            // Starts the call without blocking; completion is delivered through the cached
            // callback.
            this.InvokeAsync("ChangePartPlantBuyToOrder", new object[] {
                        CompanyID,
                        ipBuyToOrder,
                        ds,
                        callContextIn}, this.ChangePartPlantBuyToOrderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ChangePartPlantBuyToOrderCompleted only when a handler is attached.
        /// </summary>
        private void OnChangePartPlantBuyToOrderOperationCompleted(object arg) {
            if ((this.ChangePartPlantBuyToOrderCompleted != null)) {
                // The cast is valid because InvokeAsync always reports completion with
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the four completion values into the operation's own event args type.
                this.ChangePartPlantBuyToOrderCompleted(this, new ChangePartPlantBuyToOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartPlantSourceType", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartPlantSourceType(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn, out string ruleMessage, out string singleLevelConfMsg, out CallContextDataSetType callContextOut) {
            // This operation returns more than a dataset. The response carries two message strings
            // as well as the call context, so the results array here is longer than in the other
            // calls.
            object[] results = this.Invoke("ChangePartPlantSourceType", new object[] {
                        CompanyID,
                        newSourceType,
                        ds,
                        callContextIn});
            // Layout is return value first, then out parameters in declared order. For example, a
            // response yields results[0] = dataset, results[1] = ruleMessage, results[2] =
            // singleLevelConfMsg, results[3] = callContextOut.
            ruleMessage = ((string)(results[1]));
            // Second out value, at index 2. Reordering these out parameters would misassign the
            // strings, because the indices follow the declaration order.
            singleLevelConfMsg = ((string)(results[2]));
            // The call context moves to index 3 here, unlike the index 1 used by calls with a
            // single out parameter.
            callContextOut = ((CallContextDataSetType)(results[3]));
            // The dataset is still at index 0, as for every operation in this class.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartPlantSourceTypeAsync(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Null state is forwarded; concurrent source-type changes need the full overload with
            // distinct tokens.
            this.ChangePartPlantSourceTypeAsync(CompanyID, newSourceType, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartPlantSourceTypeAsync(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Only the first asynchronous source-type call builds the delegate; later ones reuse
            // it.
            if ((this.ChangePartPlantSourceTypeOperationCompleted == null)) {
                this.ChangePartPlantSourceTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartPlantSourceTypeOperationCompleted);
            }
            // Only the four inputs are sent; the two message strings exist only in the response.
            this.InvokeAsync("ChangePartPlantSourceType", new object[] {
                        CompanyID,
                        newSourceType,
                        ds,
                        callContextIn}, this.ChangePartPlantSourceTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for ChangePartPlantSourceType.
        /// </summary>
        private void OnChangePartPlantSourceTypeOperationCompleted(object arg) {
            if ((this.ChangePartPlantSourceTypeCompleted != null)) {
                // Reads the base class's completion data for this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args receive the full four-element Results array, so both messages and
                // the call context are available to handlers along with the dataset.
                this.ChangePartPlantSourceTypeCompleted(this, new ChangePartPlantSourceTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartPlantUrgentVendorID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartPlantUrgentVendorID(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The urgent vendor ID goes in second position; the server decides how it affects the
            // dataset it returns.
            object[] results = this.Invoke("ChangePartPlantUrgentVendorID", new object[] {
                        CompanyID,
                        newVendorId,
                        ds,
                        callContextIn});
            // A single out parameter places the call context at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the dataset the server produced after applying the urgent vendor change.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartPlantUrgentVendorIDAsync(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Short overload; the null state is visible to handlers as UserState.
            this.ChangePartPlantUrgentVendorIDAsync(CompanyID, newVendorId, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartPlantUrgentVendorIDAsync(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Cached delegate, created on the first asynchronous call for this operation.
            if ((this.ChangePartPlantUrgentVendorIDOperationCompleted == null)) {
                this.ChangePartPlantUrgentVendorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartPlantUrgentVendorIDOperationCompleted);
            }
            // Request arguments match the blocking method's order exactly.
            this.InvokeAsync("ChangePartPlantUrgentVendorID", new object[] {
                        CompanyID,
                        newVendorId,
                        ds,
                        callContextIn}, this.ChangePartPlantUrgentVendorIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ChangePartPlantUrgentVendorIDCompleted for any attached handlers.
        /// </summary>
        private void OnChangePartPlantUrgentVendorIDOperationCompleted(object arg) {
            if ((this.ChangePartPlantUrgentVendorIDCompleted != null)) {
                // Cast to the completion type InvokeAsync uses.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes results, error, cancellation flag and state through unchanged.
                this.ChangePartPlantUrgentVendorIDCompleted(this, new ChangePartPlantUrgentVendorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartPlantVendorID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartPlantVendorID(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Same argument shape as the urgent-vendor call, but this is a distinct SOAP action,
            // chosen by the method name passed to Invoke.
            object[] results = this.Invoke("ChangePartPlantVendorID", new object[] {
                        CompanyID,
                        newVendorId,
                        ds,
                        callContextIn});
            // The returned context is separate from callContextIn.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The dataset at index 0 is the updated copy from the server.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartPlantVendorIDAsync(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Delegates to the state-taking overload with null.
            this.ChangePartPlantVendorIDAsync(CompanyID, newVendorId, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartPlantVendorIDAsync(string CompanyID, string newVendorId, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Delegate caching per proxy instance, as elsewhere in this class.
            if ((this.ChangePartPlantVendorIDOperationCompleted == null)) {
                this.ChangePartPlantVendorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartPlantVendorIDOperationCompleted);
            }
            // Begins the vendor change without waiting for the response.
            this.InvokeAsync("ChangePartPlantVendorID", new object[] {
                        CompanyID,
                        newVendorId,
                        ds,
                        callContextIn}, this.ChangePartPlantVendorIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for ChangePartPlantVendorID; it is silent when nothing is subscribed.
        /// </summary>
        private void OnChangePartPlantVendorIDOperationCompleted(object arg) {
            if ((this.ChangePartPlantVendorIDCompleted != null)) {
                // Unwraps the completion data passed through the callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must inspect Error before using the results, since failures arrive here
                // rather than being thrown.
                this.ChangePartPlantVendorIDCompleted(this, new ChangePartPlantVendorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartProdCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartProdCode(string CompanyID, string proposedProdCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The proposed product code is the only value besides the shared company, dataset and
            // context arguments.
            object[] results = this.Invoke("ChangePartProdCode", new object[] {
                        CompanyID,
                        proposedProdCode,
                        ds,
                        callContextIn});
            // Call context taken from index 1 of the response array.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Product code changes are returned within this dataset.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartProdCodeAsync(string CompanyID, string proposedProdCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Null-state overload for ChangePartProdCode.
            this.ChangePartProdCodeAsync(CompanyID, proposedProdCode, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartProdCodeAsync(string CompanyID, string proposedProdCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Builds the callback only when the field is still null.
            if ((this.ChangePartProdCodeOperationCompleted == null)) {
                this.ChangePartProdCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartProdCodeOperationCompleted);
            }
            // Argument array order must stay in step with the blocking ChangePartProdCode
            // signature.
            this.InvokeAsync("ChangePartProdCode", new object[] {
                        CompanyID,
                        proposedProdCode,
                        ds,
                        callContextIn}, this.ChangePartProdCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion into a ChangePartProdCodeCompleted event.
        /// </summary>
        private void OnChangePartProdCodeOperationCompleted(object arg) {
            if ((this.ChangePartProdCodeCompleted != null)) {
                // Cast of the object argument to the base class's completion type.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new event args keep the results array intact for later unpacking.
                this.ChangePartProdCodeCompleted(this, new ChangePartProdCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartRestrictionManual", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartRestrictionManual(string CompanyID, bool checkManual, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The checkManual flag is sent as a bool in second position.
            object[] results = this.Invoke("ChangePartRestrictionManual", new object[] {
                        CompanyID,
                        checkManual,
                        ds,
                        callContextIn});
            // One out parameter, so index 1 holds the context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Dataset reflecting the manual-restriction setting, as returned by the server.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartRestrictionManualAsync(string CompanyID, bool checkManual, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Forwards null state.
            this.ChangePartRestrictionManualAsync(CompanyID, checkManual, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartRestrictionManualAsync(string CompanyID, bool checkManual, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Lazy, once-only creation of this operation's completion callback.
            if ((this.ChangePartRestrictionManualOperationCompleted == null)) {
                this.ChangePartRestrictionManualOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartRestrictionManualOperationCompleted);
            }
            // Non-blocking start of ChangePartRestrictionManual.
            this.InvokeAsync("ChangePartRestrictionManual", new object[] {
                        CompanyID,
                        checkManual,
                        ds,
                        callContextIn}, this.ChangePartRestrictionManualOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays completion to ChangePartRestrictionManualCompleted when a handler exists.
        /// </summary>
        private void OnChangePartRestrictionManualOperationCompleted(object arg) {
            if ((this.ChangePartRestrictionManualCompleted != null)) {
                // Standard cast of the callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs the completion values into the operation's event args.
                this.ChangePartRestrictionManualCompleted(this, new ChangePartRestrictionManualCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartRestrictionType", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartRestrictionType(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // This call has no extra input beyond the company and dataset, so the request array
            // has three elements instead of four. Any change to send must already be in ds.
            object[] results = this.Invoke("ChangePartRestrictionType", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The response still carries the dataset and context, at indices 0 and 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the server's version of the dataset after it processes the restriction type.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartRestrictionTypeAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Three-argument short form that supplies null state.
            this.ChangePartRestrictionTypeAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartRestrictionTypeAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Same lazy delegate rule applied to the restriction-type operation.
            if ((this.ChangePartRestrictionTypeOperationCompleted == null)) {
                this.ChangePartRestrictionTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartRestrictionTypeOperationCompleted);
            }
            // Sends the same three values as the blocking call, in the same order.
            this.InvokeAsync("ChangePartRestrictionType", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.ChangePartRestrictionTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for ChangePartRestrictionType.
        /// </summary>
        private void OnChangePartRestrictionTypeOperationCompleted(object arg) {
            if ((this.ChangePartRestrictionTypeCompleted != null)) {
                // Unwraps the base class's completion data.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps it for ChangePartRestrictionTypeCompleted subscribers.
                this.ChangePartRestrictionTypeCompleted(this, new ChangePartRestrictionTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartRestrictSubstance", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartRestrictSubstance(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Like the restriction-type call, only company, dataset and context are sent; the
            // substance data travels inside ds.
            object[] results = this.Invoke("ChangePartRestrictSubstance", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // The context is at index 1, because there is a single out parameter.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The caller receives the server-updated dataset here.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartRestrictSubstanceAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Passes null as user state.
            this.ChangePartRestrictSubstanceAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartRestrictSubstanceAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Callback is created once and reused on later asynchronous calls from this instance.
            if ((this.ChangePartRestrictSubstanceOperationCompleted == null)) {
                this.ChangePartRestrictSubstanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartRestrictSubstanceOperationCompleted);
            }
            // Three-element argument array matching the blocking method.
            this.InvokeAsync("ChangePartRestrictSubstance", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.ChangePartRestrictSubstanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ChangePartRestrictSubstanceCompleted if anyone subscribed; otherwise the result
        /// is dropped.
        /// </summary>
        private void OnChangePartRestrictSubstanceOperationCompleted(object arg) {
            if ((this.ChangePartRestrictSubstanceCompleted != null)) {
                // Cast of the completion argument supplied by InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards all four completion values unchanged.
                this.ChangePartRestrictSubstanceCompleted(this, new ChangePartRestrictSubstanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartRevApproved", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartRevApproved(string CompanyID, bool ipApproved, bool ipValidPassword, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Two bools follow CompanyID, ipApproved then ipValidPassword. Their order in this
            // array decides which SOAP parameter each value fills.
            object[] results = this.Invoke("ChangePartRevApproved", new object[] {
                        CompanyID,
                        ipApproved,
                        ipValidPassword,
                        ds,
                        callContextIn});
            // Only one out parameter, so the results array is dataset then context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The approval outcome is visible only in the returned dataset.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartRevApprovedAsync(string CompanyID, bool ipApproved, bool ipValidPassword, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Forwards both flags and a null state to the full overload.
            this.ChangePartRevApprovedAsync(CompanyID, ipApproved, ipValidPassword, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartRevApprovedAsync(string CompanyID, bool ipApproved, bool ipValidPassword, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Delegate for revision-approval completions, built on first use.
            if ((this.ChangePartRevApprovedOperationCompleted == null)) {
                this.ChangePartRevApprovedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartRevApprovedOperationCompleted);
            }
            // Five-element array; swapping the two bools would silently send the wrong meaning for
            // each flag.
            this.InvokeAsync("ChangePartRevApproved", new object[] {
                        CompanyID,
                        ipApproved,
                        ipValidPassword,
                        ds,
                        callContextIn}, this.ChangePartRevApprovedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion relay for ChangePartRevApproved.
        /// </summary>
        private void OnChangePartRevApprovedOperationCompleted(object arg) {
            if ((this.ChangePartRevApprovedCompleted != null)) {
                // Unwraps the callback argument.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises ChangePartRevApprovedCompleted with the wrapped results.
                this.ChangePartRevApprovedCompleted(this, new ChangePartRevApprovedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartSNBaseDataType", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartSNBaseDataType(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The serial-number base data type is passed as a plain string; the client does not
            // check it against any list.
            object[] results = this.Invoke("ChangePartSNBaseDataType", new object[] {
                        CompanyID,
                        ipSNBaseDataType,
                        ds,
                        callContextIn});
            // Context at index 1, as for every single-out-parameter call here.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the dataset updated for the new base data type.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartSNBaseDataTypeAsync(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Null-state forwarding overload.
            this.ChangePartSNBaseDataTypeAsync(CompanyID, ipSNBaseDataType, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartSNBaseDataTypeAsync(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Lazy, once-only callback creation for this operation.
            if ((this.ChangePartSNBaseDataTypeOperationCompleted == null)) {
                this.ChangePartSNBaseDataTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartSNBaseDataTypeOperationCompleted);
            }
            // Starts the call; its result is delivered to the cached callback.
            this.InvokeAsync("ChangePartSNBaseDataType", new object[] {
                        CompanyID,
                        ipSNBaseDataType,
                        ds,
                        callContextIn}, this.ChangePartSNBaseDataTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays ChangePartSNBaseDataType completion to its event.
        /// </summary>
        private void OnChangePartSNBaseDataTypeOperationCompleted(object arg) {
            if ((this.ChangePartSNBaseDataTypeCompleted != null)) {
                // Cast of the completion data supplied by the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion into ChangePartSNBaseDataTypeCompletedEventArgs.
                this.ChangePartSNBaseDataTypeCompleted(this, new ChangePartSNBaseDataTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartSNMaskPrefixSuffix", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartSNMaskPrefixSuffix(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Prefix and suffix are sent as separate strings, in that order, before the dataset.
            object[] results = this.Invoke("ChangePartSNMaskPrefixSuffix", new object[] {
                        CompanyID,
                        ipSNMaskPrefix,
                        ipSNMaskSuffix,
                        ds,
                        callContextIn});
            // Index 1 holds the context even though three inputs precede ds, because the layout
            // depends only on the out parameters.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The mask change comes back within this dataset.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void ChangePartSNMaskPrefixSuffixAsync(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Forwards prefix, suffix and null state to the full overload.
            this.ChangePartSNMaskPrefixSuffixAsync(CompanyID, ipSNMaskPrefix, ipSNMaskSuffix, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void ChangePartSNMaskPrefixSuffixAsync(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Callback field checked and filled once per proxy instance, as for the other
            // operations.
            if ((this.ChangePartSNMaskPrefixSuffixOperationCompleted == null)) {
                this.ChangePartSNMaskPrefixSuffixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartSNMaskPrefixSuffixOperationCompleted);
            }
            // Starts the call with five arguments in the blocking method's order; completion flows
            // through the cached callback.
            this.InvokeAsync("ChangePartSNMaskPrefixSuffix", new object[] {
                        CompanyID,
                        ipSNMaskPrefix,
                        ipSNMaskSuffix,
                        ds,
                        callContextIn}, this.ChangePartSNMaskPrefixSuffixOperationCompleted, userState);
        }
    }
}
