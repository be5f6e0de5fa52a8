/*
 * Client-side SOAP calls for part operations on a remote business service: each operation has a
 * blocking method and, for most, a pair of event-based asynchronous methods. Each blocking call
 * packs its arguments into an object array in wire order and passes it to the base
 * WebServicesClientProtocol's Invoke. It then unpacks the response array, where slot 0 is the
 * return value and later slots are the out parameters in declared order. Asynchronous calls go
 * through InvokeAsync with a SendOrPostCallback held in a per-operation field created on first
 * use, and the matching completion handler raises that operation's Completed event. Every
 * operation takes the company ID first and a call-context dataset as its last input, and hands the
 * server's call context back through an out parameter.
 */
namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// The action URI and namespaces must match what the service expects; Literal use with
        /// Wrapped style sends the arguments as child elements of one element named after the
        /// operation, in the order the object array lists them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SetNextGeneratedLotNum", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType SetNextGeneratedLotNum(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the C# method name; it blocks until the response arrives and throws if the
            // server returns a fault, so neither out value is assigned in that case.
            object[] results = this.Invoke("SetNextGeneratedLotNum", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // Slot 1 holds the first out value of the response, here the call context as returned
            // by the server; read it and forward it rather than reusing callContextIn.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The returned dataset is a new object deserialized from the response, so the ds
            // argument the caller passed is not updated; callers must use this return value to see
            // the generated lot number.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Shorthand for the overload below with a null user state, so the completion event cannot
        /// tell this call apart from other pending calls by state alone.
        /// </summary>
        public void SetNextGeneratedLotNumAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.SetNextGeneratedLotNumAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Returns at once; the result arrives later through SetNextGeneratedLotNumCompleted, and
        /// userState is carried through unchanged to the event's UserState so the caller can match
        /// responses to requests.
        /// </summary>
        public void SetNextGeneratedLotNumAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // The callback delegate is built only on the first asynchronous call and then reused
            // by every later one on this instance, which avoids a new allocation per call.
            if ((this.SetNextGeneratedLotNumOperationCompleted == null)) {
                this.SetNextGeneratedLotNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNextGeneratedLotNumOperationCompleted);
            }
            // Arguments must be in the same order as in the blocking method, because both share
            // the same SOAP metadata for this operation name.
            this.InvokeAsync("SetNextGeneratedLotNum", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.SetNextGeneratedLotNumOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called back through the SendOrPostCallback once the asynchronous request finishes,
        /// whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnSetNextGeneratedLotNumOperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped without notice;
            // subscribe before calling the Async method to receive it.
            if ((this.SetNextGeneratedLotNumCompleted != null)) {
                // InvokeAsync always passes InvokeCompletedEventArgs to this callback, so the cast
                // holds for results reaching this handler.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied as they stand into the
                // operation-specific args; when Error is set, Results should not be relied on.
                this.SetNextGeneratedLotNumCompleted(this, new SetNextGeneratedLotNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding rules as the other operations; only the action URI and the operation name
        /// differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/SkipGlbPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GlbPartDataSetType SkipGlbPart(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Five inputs go out in this order: company, global company, global part number, the
            // global part dataset and the call context.
            object[] results = this.Invoke("SkipGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn});
            // Unlike UnlinkGlbPart, this operation has only the call context as an out value, so
            // it sits in slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The result keeps the global-part dataset type of the input, so the caller gets an
            // updated copy of the same kind of data it sent.
            return ((GlbPartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null user state; the result is delivered only through
        /// SkipGlbPartCompleted.
        /// </summary>
        public void SkipGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn) {
            this.SkipGlbPartAsync(CompanyID, glbCompany, glbPartNum, ds, callContextIn, null);
        }
        
        /// <summary>
        /// The argument list mirrors the blocking SkipGlbPart call; userState travels untouched to
        /// the completion event.
        /// </summary>
        public void SkipGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the reusable callback once per instance; later calls find the field
            // already set.
            if ((this.SkipGlbPartOperationCompleted == null)) {
                this.SkipGlbPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSkipGlbPartOperationCompleted);
            }
            // The five-element array must keep the same order as the synchronous call for the
            // wrapped SOAP body to line up.
            this.InvokeAsync("SkipGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn}, this.SkipGlbPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the SkipGlbPart request completes; it only forwards, and does no processing of
        /// the result.
        /// </summary>
        private void OnSkipGlbPartOperationCompleted(object arg) {
            // No subscriber means the outcome of the call is silently discarded.
            if ((this.SkipGlbPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args are built from the raw result array; the typed result is read
                // from them only when no error occurred.
                this.SkipGlbPartCompleted(this, new SkipGlbPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding as for the other operations, with its own action URI and operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/UnlinkGlbPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType UnlinkGlbPart(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, out GlbPartDataSetType dsOut, out CallContextDataSetType callContextOut) {
            // Sends the same five inputs in the same order as SkipGlbPart.
            object[] results = this.Invoke("UnlinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn});
            // Response slots follow the declared out order: slot 1 is dsOut and slot 2 the call
            // context; reordering the out parameters without changing these indices would mix the
            // types up and fail the casts.
            dsOut = ((GlbPartDataSetType)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            // Slot 0 is always the operation's return value, here the part dataset.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand; results arrive through UnlinkGlbPartCompleted, whose args also
        /// receive the whole result array, including the dsOut value.
        /// </summary>
        public void UnlinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn) {
            this.UnlinkGlbPartAsync(CompanyID, glbCompany, glbPartNum, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Returns at once; the three response values come back together in the completion event's
        /// results.
        /// </summary>
        public void UnlinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Creates the shared completion callback on first asynchronous use only.
            if ((this.UnlinkGlbPartOperationCompleted == null)) {
                this.UnlinkGlbPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnlinkGlbPartOperationCompleted);
            }
            // Argument order matches the blocking UnlinkGlbPart call.
            this.InvokeAsync("UnlinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn}, this.UnlinkGlbPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished UnlinkGlbPart call to its event; the result array still holds the
        /// return value first, then dsOut, then the call context.
        /// </summary>
        private void OnUnlinkGlbPartOperationCompleted(object arg) {
            // Without a handler attached, the response and any error are lost.
            if ((this.UnlinkGlbPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UnlinkGlbPartCompleted(this, new UnlinkGlbPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the Update operation; the boolean input is sent as an element within the
        /// wrapped request like the strings and datasets.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/Update", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType Update(string CompanyID, PartDataSetType PartData, bool continueProcessingOnError, CallContextDataSetType callContextIn, out bool errorsOccurred, out CallContextDataSetType callContextOut) {
            // Four inputs go out in this order: company, part data, the error flag and the call
            // context.
            object[] results = this.Invoke("Update", new object[] {
                        CompanyID,
                        PartData,
                        continueProcessingOnError,
                        callContextIn});
            // Unboxes slot 1 to bool; errorsOccurred is declared before callContextOut, so it
            // occupies the earlier slot.
            errorsOccurred = ((bool)(results[1]));
            // The call context is the second out value, so it sits in slot 2 here instead of slot
            // 1.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The part data as the server returns it after the update, a separate object from the
            // PartData argument.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand; errorsOccurred and the returned part data come back only through
        /// UpdateCompleted.
        /// </summary>
        public void UpdateAsync(string CompanyID, PartDataSetType PartData, bool continueProcessingOnError, CallContextDataSetType callContextIn) {
            this.UpdateAsync(CompanyID, PartData, continueProcessingOnError, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form of Update; userState comes back in the event so overlapping updates
        /// can be told apart.
        /// </summary>
        public void UpdateAsync(string CompanyID, PartDataSetType PartData, bool continueProcessingOnError, CallContextDataSetType callContextIn, object userState) {
            // One callback per instance, created when the first asynchronous update starts.
            if ((this.UpdateOperationCompleted == null)) {
                this.UpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOperationCompleted);
            }
            // Argument order matches the blocking Update call, with the boolean flag third.
            this.InvokeAsync("Update", new object[] {
                        CompanyID,
                        PartData,
                        continueProcessingOnError,
                        callContextIn}, this.UpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after an asynchronous Update finishes and passes the outcome on to UpdateCompleted.
        /// </summary>
        private void OnUpdateOperationCompleted(object arg) {
            // If nothing is subscribed, errors from the update go unseen.
            if ((this.UpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCompleted(this, new UpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ValidateInspection; its three extra string inputs are sent in declared order
        /// between the company ID and the dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateInspection", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ValidateInspection(string CompanyID, string ipProposedInspPlan, string ipProposedSpecId, string iptable, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Six inputs: company, proposed inspection plan, proposed spec ID, the table string,
            // the part dataset and the call context.
            object[] results = this.Invoke("ValidateInspection", new object[] {
                        CompanyID,
                        ipProposedInspPlan,
                        ipProposedSpecId,
                        iptable,
                        ds,
                        callContextIn});
            // Only the call context is returned as an out value, so it takes slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The part dataset as the server sends it back; the ds argument object itself stays as
            // it was.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes a null user state to the full overload.
        /// </summary>
        public void ValidateInspectionAsync(string CompanyID, string ipProposedInspPlan, string ipProposedSpecId, string iptable, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ValidateInspectionAsync(CompanyID, ipProposedInspPlan, ipProposedSpecId, iptable, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Starts ValidateInspection without blocking; the outcome is raised on
        /// ValidateInspectionCompleted with this userState.
        /// </summary>
        public void ValidateInspectionAsync(string CompanyID, string ipProposedInspPlan, string ipProposedSpecId, string iptable, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Creates the completion callback the first time only, then keeps reusing it.
            if ((this.ValidateInspectionOperationCompleted == null)) {
                this.ValidateInspectionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateInspectionOperationCompleted);
            }
            // The six arguments keep the blocking method's order.
            this.InvokeAsync("ValidateInspection", new object[] {
                        CompanyID,
                        ipProposedInspPlan,
                        ipProposedSpecId,
                        iptable,
                        ds,
                        callContextIn}, this.ValidateInspectionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ValidateInspection; it wraps the generic result in the
        /// operation's own args type.
        /// </summary>
        private void OnValidateInspectionOperationCompleted(object arg) {
            // Dropped silently when no handler is attached.
            if ((this.ValidateInspectionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateInspectionCompleted(this, new ValidateInspectionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ValidateInspVendor, with one extra string input, the proposed vendor.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateInspVendor", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ValidateInspVendor(string CompanyID, string ipProposedVendor, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Inputs go out as company, proposed vendor, part dataset and call context.
            object[] results = this.Invoke("ValidateInspVendor", new object[] {
                        CompanyID,
                        ipProposedVendor,
                        ds,
                        callContextIn});
            // Call context from the response's first out slot.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the part dataset deserialized from the response, not the ds that was passed
            // in.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null user state; the outcome arrives on ValidateInspVendorCompleted.
        /// </summary>
        public void ValidateInspVendorAsync(string CompanyID, string ipProposedVendor, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ValidateInspVendorAsync(CompanyID, ipProposedVendor, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; userState is returned in the completion event unchanged.
        /// </summary>
        public void ValidateInspVendorAsync(string CompanyID, string ipProposedVendor, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // The callback field is filled on first use and shared by later calls on this
            // instance.
            if ((this.ValidateInspVendorOperationCompleted == null)) {
                this.ValidateInspVendorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateInspVendorOperationCompleted);
            }
            // Same four arguments in the same order as the blocking call.
            this.InvokeAsync("ValidateInspVendor", new object[] {
                        CompanyID,
                        ipProposedVendor,
                        ds,
                        callContextIn}, this.ValidateInspVendorOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when the ValidateInspVendor request ends and raises its event.
        /// </summary>
        private void OnValidateInspVendorOperationCompleted(object arg) {
            // Results are discarded if the event has no subscriber.
            if ((this.ValidateInspVendorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateInspVendorCompleted(this, new ValidateInspVendorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ValidateUOMConvChange; this operation sends no dataset, only strings and the
        /// call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateUOMConvChange", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateUOMConvChange(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Five inputs in order: company, part number, unit-of-measure class ID, the UOM string
            // and the call context.
            object[] results = this.Invoke("ValidateUOMConvChange", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipConvUOMClassID,
                        ipConvUOMIUM,
                        callContextIn});
            // The call context is the only out value, in slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Slot 0 is unboxed to bool; a response whose first value is not a bool would make
            // this cast throw.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null user state.
        /// </summary>
        public void ValidateUOMConvChangeAsync(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn) {
            this.ValidateUOMConvChangeAsync(CompanyID, ipPartNum, ipConvUOMClassID, ipConvUOMIUM, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; the bool result is delivered through ValidateUOMConvChangeCompleted.
        /// </summary>
        public void ValidateUOMConvChangeAsync(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the reusable callback.
            if ((this.ValidateUOMConvChangeOperationCompleted == null)) {
                this.ValidateUOMConvChangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateUOMConvChangeOperationCompleted);
            }
            // Argument order matches the blocking call exactly.
            this.InvokeAsync("ValidateUOMConvChange", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipConvUOMClassID,
                        ipConvUOMIUM,
                        callContextIn}, this.ValidateUOMConvChangeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler that forwards ValidateUOMConvChange results to its event.
        /// </summary>
        private void OnValidateUOMConvChangeOperationCompleted(object arg) {
            // With no handler, the bool result is lost.
            if ((this.ValidateUOMConvChangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateUOMConvChangeCompleted(this, new ValidateUOMConvChangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ValidateUOMConvTrans; its parameter list is the same as
        /// ValidateUOMConvChange, but the operation name and action URI differ, so the two hit
        /// different server operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ValidateUOMConvTrans", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateUOMConvTrans(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the same five inputs in the same order as ValidateUOMConvChange, under a
            // different operation name.
            object[] results = this.Invoke("ValidateUOMConvTrans", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipConvUOMClassID,
                        ipConvUOMIUM,
                        callContextIn});
            // Call context comes from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool result comes from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand for the overload below.
        /// </summary>
        public void ValidateUOMConvTransAsync(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn) {
            this.ValidateUOMConvTransAsync(CompanyID, ipPartNum, ipConvUOMClassID, ipConvUOMIUM, callContextIn, null);
        }
        
        /// <summary>
        /// Starts ValidateUOMConvTrans without blocking; userState is echoed back in
        /// ValidateUOMConvTransCompleted.
        /// </summary>
        public void ValidateUOMConvTransAsync(string CompanyID, string ipPartNum, string ipConvUOMClassID, string ipConvUOMIUM, CallContextDataSetType callContextIn, object userState) {
            // Builds the callback once per instance.
            if ((this.ValidateUOMConvTransOperationCompleted == null)) {
                this.ValidateUOMConvTransOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateUOMConvTransOperationCompleted);
            }
            // Argument array identical in order to the blocking call.
            this.InvokeAsync("ValidateUOMConvTrans", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipConvUOMClassID,
                        ipConvUOMIUM,
                        callContextIn}, this.ValidateUOMConvTransOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ValidateUOMConvTransCompleted when the call finishes.
        /// </summary>
        private void OnValidateUOMConvTransOperationCompleted(object arg) {
            // Nothing happens if no one subscribed.
            if ((this.ValidateUOMConvTransCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateUOMConvTransCompleted(this, new ValidateUOMConvTransCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for AllowDimensionMaintenance, one of several operations in this class that take
        /// only the company ID and call context and return a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AllowDimensionMaintenance", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowDimensionMaintenance(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Only two inputs go out: the company ID and the call context.
            object[] results = this.Invoke("AllowDimensionMaintenance", new object[] {
                        CompanyID,
                        callContextIn});
            // Call context from slot 1, as in the other single-out operations.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool answer from the server in slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void AllowDimensionMaintenanceAsync(string CompanyID, CallContextDataSetType callContextIn) {
            this.AllowDimensionMaintenanceAsync(CompanyID, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; the bool arrives through AllowDimensionMaintenanceCompleted.
        /// </summary>
        public void AllowDimensionMaintenanceAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The callback is created on first use and reused afterwards.
            if ((this.AllowDimensionMaintenanceOperationCompleted == null)) {
                this.AllowDimensionMaintenanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowDimensionMaintenanceOperationCompleted);
            }
            // Same two arguments in the same order as the blocking call.
            this.InvokeAsync("AllowDimensionMaintenance", new object[] {
                        CompanyID,
                        callContextIn}, this.AllowDimensionMaintenanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed call to its event.
        /// </summary>
        private void OnAllowDimensionMaintenanceOperationCompleted(object arg) {
            // Discards the result when there is no handler.
            if ((this.AllowDimensionMaintenanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowDimensionMaintenanceCompleted(this, new AllowDimensionMaintenanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for AllowInventoryInfo; same shape as the other Allow operations, sending only
        /// the company and call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AllowInventoryInfo", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowInventoryInfo(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the company ID and call context.
            object[] results = this.Invoke("AllowInventoryInfo", new object[] {
                        CompanyID,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool answer from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void AllowInventoryInfoAsync(string CompanyID, CallContextDataSetType callContextIn) {
            this.AllowInventoryInfoAsync(CompanyID, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form, completing through AllowInventoryInfoCompleted.
        /// </summary>
        public void AllowInventoryInfoAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // One-time creation of the shared callback.
            if ((this.AllowInventoryInfoOperationCompleted == null)) {
                this.AllowInventoryInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowInventoryInfoOperationCompleted);
            }
            // Argument order matches the blocking call.
            this.InvokeAsync("AllowInventoryInfo", new object[] {
                        CompanyID,
                        callContextIn}, this.AllowInventoryInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called on completion of the AllowInventoryInfo request.
        /// </summary>
        private void OnAllowInventoryInfoOperationCompleted(object arg) {
            // With no subscriber, the result is dropped.
            if ((this.AllowInventoryInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowInventoryInfoCompleted(this, new AllowInventoryInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for AllowLotMaintenance, another company-and-context-only bool operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AllowLotMaintenance", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowLotMaintenance(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Only the company ID and call context go to the server.
            object[] results = this.Invoke("AllowLotMaintenance", new object[] {
                        CompanyID,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool answer from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void AllowLotMaintenanceAsync(string CompanyID, CallContextDataSetType callContextIn) {
            this.AllowLotMaintenanceAsync(CompanyID, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; the answer comes through AllowLotMaintenanceCompleted with this
        /// userState.
        /// </summary>
        public void AllowLotMaintenanceAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The callback is created only the first time.
            if ((this.AllowLotMaintenanceOperationCompleted == null)) {
                this.AllowLotMaintenanceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowLotMaintenanceOperationCompleted);
            }
            // Two arguments, same order as the blocking call.
            this.InvokeAsync("AllowLotMaintenance", new object[] {
                        CompanyID,
                        callContextIn}, this.AllowLotMaintenanceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished AllowLotMaintenance call to its event.
        /// </summary>
        private void OnAllowLotMaintenanceOperationCompleted(object arg) {
            // Results are lost if no one listens.
            if ((this.AllowLotMaintenanceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowLotMaintenanceCompleted(this, new AllowLotMaintenanceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for AllowPurchasingInfo, with the same two inputs as the other Allow operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AllowPurchasingInfo", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowPurchasingInfo(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the company ID and call context.
            object[] results = this.Invoke("AllowPurchasingInfo", new object[] {
                        CompanyID,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool answer from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null user state shorthand.
        /// </summary>
        public void AllowPurchasingInfoAsync(string CompanyID, CallContextDataSetType callContextIn) {
            this.AllowPurchasingInfoAsync(CompanyID, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form raising AllowPurchasingInfoCompleted.
        /// </summary>
        public void AllowPurchasingInfoAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The shared callback is built once.
            if ((this.AllowPurchasingInfoOperationCompleted == null)) {
                this.AllowPurchasingInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowPurchasingInfoOperationCompleted);
            }
            // Argument order as in the blocking call.
            this.InvokeAsync("AllowPurchasingInfo", new object[] {
                        CompanyID,
                        callContextIn}, this.AllowPurchasingInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for AllowPurchasingInfo.
        /// </summary>
        private void OnAllowPurchasingInfoOperationCompleted(object arg) {
            // The result is ignored when no handler is attached.
            if ((this.AllowPurchasingInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowPurchasingInfoCompleted(this, new AllowPurchasingInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for AllowViewLotCosts, the last of the company-and-context-only bool operations
        /// here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/AllowViewLotCosts", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AllowViewLotCosts(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends only the company ID and call context.
            object[] results = this.Invoke("AllowViewLotCosts", new object[] {
                        CompanyID,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The bool answer from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Shorthand with a null user state.
        /// </summary>
        public void AllowViewLotCostsAsync(string CompanyID, CallContextDataSetType callContextIn) {
            this.AllowViewLotCostsAsync(CompanyID, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; completes through AllowViewLotCostsCompleted.
        /// </summary>
        public void AllowViewLotCostsAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The callback is created on first use.
            if ((this.AllowViewLotCostsOperationCompleted == null)) {
                this.AllowViewLotCostsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowViewLotCostsOperationCompleted);
            }
            // Same order as the blocking call.
            this.InvokeAsync("AllowViewLotCosts", new object[] {
                        CompanyID,
                        callContextIn}, this.AllowViewLotCostsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed call to AllowViewLotCostsCompleted.
        /// </summary>
        private void OnAllowViewLotCostsOperationCompleted(object arg) {
            // Dropped silently with no subscriber.
            if ((this.AllowViewLotCostsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowViewLotCostsCompleted(this, new AllowViewLotCostsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ChangeMRPWarning; the boolean processMRP input travels in the wrapped
        /// request along with the strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeMRPWarning", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeMRPWarning(string CompanyID, string partNum, string plant, bool processMRP, CallContextDataSetType callContextIn, out string warningMsg, out CallContextDataSetType callContextOut) {
            // Five inputs in order: company, part number, plant, the processMRP flag and the call
            // context.
            object[] results = this.Invoke("ChangeMRPWarning", new object[] {
                        CompanyID,
                        partNum,
                        plant,
                        processMRP,
                        callContextIn});
            // warningMsg is declared before callContextOut, so the text sits in slot 1; it is cast
            // directly, so a missing value gives null.
            warningMsg = ((string)(results[1]));
            // The call context moves to slot 2 because the warning text comes first.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The bool return value from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand; both the bool and the warning text arrive through
        /// ChangeMRPWarningCompleted.
        /// </summary>
        public void ChangeMRPWarningAsync(string CompanyID, string partNum, string plant, bool processMRP, CallContextDataSetType callContextIn) {
            this.ChangeMRPWarningAsync(CompanyID, partNum, plant, processMRP, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form; userState comes back with the result.
        /// </summary>
        public void ChangeMRPWarningAsync(string CompanyID, string partNum, string plant, bool processMRP, CallContextDataSetType callContextIn, object userState) {
            // One-time creation of the completion callback.
            if ((this.ChangeMRPWarningOperationCompleted == null)) {
                this.ChangeMRPWarningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeMRPWarningOperationCompleted);
            }
            // Argument order, including the flag in fourth place, matches the blocking call.
            this.InvokeAsync("ChangeMRPWarning", new object[] {
                        CompanyID,
                        partNum,
                        plant,
                        processMRP,
                        callContextIn}, this.ChangeMRPWarningOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the finished ChangeMRPWarning call, whose results still hold the warning text
        /// in the second slot.
        /// </summary>
        private void OnChangeMRPWarningOperationCompleted(object arg) {
            // The warning is lost along with the rest if no handler is attached.
            if ((this.ChangeMRPWarningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeMRPWarningCompleted(this, new ChangeMRPWarningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ChangePartBinInfoKBCode, taking a new code string and a part dataset.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartBinInfoKBCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartBinInfoKBCode(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Inputs go out as company, new code, part dataset and call context.
            object[] results = this.Invoke("ChangePartBinInfoKBCode", new object[] {
                        CompanyID,
                        newKBCode,
                        ds,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The part dataset as the server returns it after the change; the argument object is
            // not updated.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null-state shorthand.
        /// </summary>
        public void ChangePartBinInfoKBCodeAsync(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartBinInfoKBCodeAsync(CompanyID, newKBCode, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form raising ChangePartBinInfoKBCodeCompleted.
        /// </summary>
        public void ChangePartBinInfoKBCodeAsync(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // The shared callback is created the first time only.
            if ((this.ChangePartBinInfoKBCodeOperationCompleted == null)) {
                this.ChangePartBinInfoKBCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartBinInfoKBCodeOperationCompleted);
            }
            // Four arguments in the blocking method's order.
            this.InvokeAsync("ChangePartBinInfoKBCode", new object[] {
                        CompanyID,
                        newKBCode,
                        ds,
                        callContextIn}, this.ChangePartBinInfoKBCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for ChangePartBinInfoKBCode.
        /// </summary>
        private void OnChangePartBinInfoKBCodeOperationCompleted(object arg) {
            // No subscriber means the result is discarded.
            if ((this.ChangePartBinInfoKBCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartBinInfoKBCodeCompleted(this, new ChangePartBinInfoKBCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for ChangePartBuyToOrder; the boolean ipBuyToOrder is sent as an element of the
        /// wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartBuyToOrder", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartBuyToOrder(string CompanyID, bool ipBuyToOrder, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Inputs go out as company, the buy-to-order flag, the part dataset and the call
            // context, and the call blocks until the server answers or faults.
            object[] results = this.Invoke("ChangePartBuyToOrder", new object[] {
                        CompanyID,
                        ipBuyToOrder,
                        ds,
                        callContextIn});
            // Call context from slot 1, the only out value of this operation.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The part dataset returned by the server; callers must use it, since the ds they
            // passed in is not updated.
            return ((PartDataSetType)(results[0]));
        }
    }
}
