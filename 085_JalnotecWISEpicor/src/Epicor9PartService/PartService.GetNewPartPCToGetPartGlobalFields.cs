/*
 * Client-side SOAP proxy methods for part-record operations on a remote web service, each offered
 * as a blocking call and as an event-based asynchronous call. A blocking method packs its
 * arguments into an object array in declared order and hands it to the base protocol's Invoke. It
 * then unpacks the returned array: slot 0 is the operation's result, and the later slots fill the
 * out parameters, ending with the call context sent back by the server. An asynchronous method
 * creates one SendOrPostCallback per operation on first use, keeps it in a field and passes it to
 * InvokeAsync. When that call finishes, the callback wraps the raw completion data in an
 * operation-specific event-args type and raises the matching Completed event, but only if a
 * handler is attached.
 */
namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        /// <summary>
        /// Completion callback for the GetNewPartLangDesc asynchronous call; arg is the
        /// InvokeCompletedEventArgs built by the base protocol. If nothing is subscribed to
        /// GetNewPartLangDescCompleted, the outcome is discarded, including any error, and nothing
        /// is thrown.
        /// </summary>
        private void OnGetNewPartLangDescOperationCompleted(object arg) {
            if ((this.GetNewPartLangDescCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged. This callback
                // does no checking of its own, so a handler must inspect Error and Cancelled
                // itself before relying on the result.
                this.GetNewPartLangDescCompleted(this, new GetNewPartLangDescCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends GetNewPartPC and blocks until the reply arrives. The attribute fixes the SOAP
        /// action and sends the parameters wrapped in one literal document element in the service
        /// namespace. The dataset passed in goes out, and a dataset of the same type comes back as
        /// the return value. A SOAP fault surfaces as an exception from Invoke, and the method then
        /// exits before callContextOut is assigned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartPC", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartPC(string CompanyID, PartDataSetType ds, string partNum, string pcType, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The name string must equal this method's name, because Invoke uses it to find the
            // method's serialization metadata. The array must list the parameters in declared
            // order (CompanyID, ds, partNum, pcType, callContextIn), or values are written to the
            // wrong elements. The out parameter is left out of the array because it comes back in
            // the results.
            object[] results = this.Invoke("GetNewPartPC", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        pcType,
                        callContextIn});
            // Slot 1 holds the first out value, the returned call context. The cast throws
            // InvalidCastException if the reply deserialized to another type.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Slot 0 is always the operation's return value in these unpacking steps.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Overload that starts GetNewPartPC with a null user state. The UserState in the
        /// completion event is then null, so concurrent calls started this way cannot be told apart
        /// there.
        /// </summary>
        public void GetNewPartPCAsync(string CompanyID, PartDataSetType ds, string partNum, string pcType, CallContextDataSetType callContextIn) {
            this.GetNewPartPCAsync(CompanyID, ds, partNum, pcType, callContextIn, null);
        }
        
        /// <summary>
        /// Starts GetNewPartPC without blocking; the caller learns the outcome only through
        /// GetNewPartPCCompleted. userState comes back as UserState in the event args and is the
        /// value CancelAsync takes to cancel this call.
        /// </summary>
        public void GetNewPartPCAsync(string CompanyID, PartDataSetType ds, string partNum, string pcType, CallContextDataSetType callContextIn, object userState) {
            // The delegate is created once and stored, so later GetNewPartPC async calls reuse it
            // instead of allocating a new one.
            if ((this.GetNewPartPCOperationCompleted == null)) {
                this.GetNewPartPCOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartPCOperationCompleted);
            }
            // Sends the same argument array as the blocking version. When the reply arrives, the
            // base protocol calls the stored callback with the completion data.
            this.InvokeAsync("GetNewPartPC", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        pcType,
                        callContextIn}, this.GetNewPartPCOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the raw completion data into GetNewPartPCCompletedEventArgs and raises
        /// GetNewPartPCCompleted on this proxy as sender; with no subscriber it does nothing.
        /// </summary>
        private void OnGetNewPartPCOperationCompleted(object arg) {
            if ((this.GetNewPartPCCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartPCCompleted(this, new GetNewPartPCCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartPlant call with a shorter argument list than GetNewPartPC: only
        /// CompanyID, the dataset, partNum and the call context are sent. The reply is unpacked
        /// with the same layout, dataset in slot 0 and call context in slot 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartPlant", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartPlant(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Four arguments, in declared order; reordering them breaks the mapping to the wrapped
            // request element.
            object[] results = this.Invoke("GetNewPartPlant", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // The call context returned by the server, which the caller can pass as callContextIn
            // to its next call.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewPartPlant asynchronously with a null user state.
        /// </summary>
        public void GetNewPartPlantAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartPlantAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetNewPartPlant. The result reaches the caller only through
        /// GetNewPartPlantCompleted, so a handler must be attached before the call completes.
        /// </summary>
        public void GetNewPartPlantAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            // Lazy creation of the shared completion delegate; after the first call this branch is
            // skipped.
            if ((this.GetNewPartPlantOperationCompleted == null)) {
                this.GetNewPartPlantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartPlantOperationCompleted);
            }
            this.InvokeAsync("GetNewPartPlant", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartPlantOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetNewPartPlant. It raises GetNewPartPlantCompleted with the
        /// typed args when a handler exists and otherwise ignores the outcome.
        /// </summary>
        private void OnGetNewPartPlantOperationCompleted(object arg) {
            if ((this.GetNewPartPlantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartPlantCompleted(this, new GetNewPartPlantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRestriction call. Its signature and unpacking match GetNewPartPlant;
        /// only the SOAP action and operation name differ, and both must stay aligned with the
        /// method name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRestriction", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRestriction(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Argument order mirrors the parameter list: company, dataset, part number, call
            // context.
            object[] results = this.Invoke("GetNewPartRestriction", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // Unpacks the call context before the return value; the order of these two assignments
            // has no effect, because both read from the already complete results array.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null user state variant of the GetNewPartRestriction async start.
        /// </summary>
        public void GetNewPartRestrictionAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartRestrictionAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Starts GetNewPartRestriction without waiting. A failure is not thrown here; it arrives
        /// later as Error in the completed event args.
        /// </summary>
        public void GetNewPartRestrictionAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            // Creates the completion delegate only once per proxy instance.
            if ((this.GetNewPartRestrictionOperationCompleted == null)) {
                this.GetNewPartRestrictionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRestrictionOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRestriction", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartRestrictionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Maps the generic completion data to GetNewPartRestrictionCompletedEventArgs and raises
        /// the event if anyone subscribed.
        /// </summary>
        private void OnGetNewPartRestrictionOperationCompleted(object arg) {
            if ((this.GetNewPartRestrictionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRestrictionCompleted(this, new GetNewPartRestrictionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRestrictSubst call. It adds restrictionTypeID after partNum, so the
        /// request carries five elements and the reply uses the usual two-slot layout.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRestrictSubst", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRestrictSubst(string CompanyID, PartDataSetType ds, string partNum, string restrictionTypeID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // restrictionTypeID sits fourth, matching its position in the signature.
            object[] results = this.Invoke("GetNewPartRestrictSubst", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        restrictionTypeID,
                        callContextIn});
            // The returned call context is cast from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewPartRestrictSubst asynchronously, passing null as the user state.
        /// </summary>
        public void GetNewPartRestrictSubstAsync(string CompanyID, PartDataSetType ds, string partNum, string restrictionTypeID, CallContextDataSetType callContextIn) {
            this.GetNewPartRestrictSubstAsync(CompanyID, ds, partNum, restrictionTypeID, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous GetNewPartRestrictSubst. The five arguments match the blocking form,
        /// followed by the shared callback and the caller's userState.
        /// </summary>
        public void GetNewPartRestrictSubstAsync(string CompanyID, PartDataSetType ds, string partNum, string restrictionTypeID, CallContextDataSetType callContextIn, object userState) {
            // The first async call installs the callback; later calls reuse it.
            if ((this.GetNewPartRestrictSubstOperationCompleted == null)) {
                this.GetNewPartRestrictSubstOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRestrictSubstOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRestrictSubst", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        restrictionTypeID,
                        callContextIn}, this.GetNewPartRestrictSubstOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartRestrictSubstCompleted with results, error, cancel flag and user state
        /// copied from the base args; with no subscriber it does nothing.
        /// </summary>
        private void OnGetNewPartRestrictSubstOperationCompleted(object arg) {
            if ((this.GetNewPartRestrictSubstCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRestrictSubstCompleted(this, new GetNewPartRestrictSubstCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRev call taking partNum and revisionNum alongside the dataset. The
        /// server's dataset is returned and the call context comes back through the out parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRev", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRev(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // revisionNum follows partNum, matching the declared order the serializer relies on.
            object[] results = this.Invoke("GetNewPartRev", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        callContextIn});
            // Slot 1 is the returned call context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload for GetNewPartRev.
        /// </summary>
        public void GetNewPartRevAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn) {
            this.GetNewPartRevAsync(CompanyID, ds, partNum, revisionNum, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetNewPartRev, reported through GetNewPartRevCompleted.
        /// </summary>
        public void GetNewPartRevAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, CallContextDataSetType callContextIn, object userState) {
            // Lazy, one-time setup of the GetNewPartRev completion delegate.
            if ((this.GetNewPartRevOperationCompleted == null)) {
                this.GetNewPartRevOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRevOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRev", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        callContextIn}, this.GetNewPartRevOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetNewPartRev; it forwards the four completion values into the
        /// typed event args.
        /// </summary>
        private void OnGetNewPartRevOperationCompleted(object arg) {
            if ((this.GetNewPartRevCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRevCompleted(this, new GetNewPartRevCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRevAttch call. It sends partNum, revisionNum and altMethod with the
        /// dataset, six values in all, and returns the dataset from slot 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRevAttch", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRevAttch(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Six arguments in declared order; altMethod comes after revisionNum.
            object[] results = this.Invoke("GetNewPartRevAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn});
            // Call context from slot 1; slot 0 is unpacked on the next line.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewPartRevAttch with a null user state.
        /// </summary>
        public void GetNewPartRevAttchAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn) {
            this.GetNewPartRevAttchAsync(CompanyID, ds, partNum, revisionNum, altMethod, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous GetNewPartRevAttch; the caller gets the result only through
        /// GetNewPartRevAttchCompleted.
        /// </summary>
        public void GetNewPartRevAttchAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, object userState) {
            // Stores the callback the first time so later calls share it.
            if ((this.GetNewPartRevAttchOperationCompleted == null)) {
                this.GetNewPartRevAttchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRevAttchOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRevAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn}, this.GetNewPartRevAttchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartRevAttchCompleted if subscribed; with no handler the reply is dropped.
        /// </summary>
        private void OnGetNewPartRevAttchOperationCompleted(object arg) {
            if ((this.GetNewPartRevAttchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRevAttchCompleted(this, new GetNewPartRevAttchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRevInspPlan call. Its parameters are the same as GetNewPartRevAttch,
        /// but it targets a different SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRevInspPlan", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRevInspPlan(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Same six-element layout as GetNewPartRevAttch; only the operation name differs.
            object[] results = this.Invoke("GetNewPartRevInspPlan", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn});
            // Returned call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// GetNewPartRevInspPlan asynchronous start with a null user state.
        /// </summary>
        public void GetNewPartRevInspPlanAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn) {
            this.GetNewPartRevInspPlanAsync(CompanyID, ds, partNum, revisionNum, altMethod, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetNewPartRevInspPlan. The callback field is set up here and used by
        /// InvokeAsync.
        /// </summary>
        public void GetNewPartRevInspPlanAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, object userState) {
            // Lazy delegate creation for this operation.
            if ((this.GetNewPartRevInspPlanOperationCompleted == null)) {
                this.GetNewPartRevInspPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRevInspPlanOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRevInspPlan", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn}, this.GetNewPartRevInspPlanOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts completion data into GetNewPartRevInspPlanCompletedEventArgs and raises the
        /// event when a handler exists.
        /// </summary>
        private void OnGetNewPartRevInspPlanOperationCompleted(object arg) {
            if ((this.GetNewPartRevInspPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRevInspPlanCompleted(this, new GetNewPartRevInspPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRevInspPlanAttch call. It is the only operation here with an int
        /// argument, seqPlan, so the request carries seven values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRevInspPlanAttch", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRevInspPlanAttch(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, int seqPlan, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // seqPlan is boxed into the object array; the serializer writes it under its own
            // element, between altMethod and the call context.
            object[] results = this.Invoke("GetNewPartRevInspPlanAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        seqPlan,
                        callContextIn});
            // Slot 1 is the returned call context, as in the other dataset-returning calls.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null user state form of the GetNewPartRevInspPlanAttch async start.
        /// </summary>
        public void GetNewPartRevInspPlanAttchAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, int seqPlan, CallContextDataSetType callContextIn) {
            this.GetNewPartRevInspPlanAttchAsync(CompanyID, ds, partNum, revisionNum, altMethod, seqPlan, callContextIn, null);
        }
        
        /// <summary>
        /// Starts GetNewPartRevInspPlanAttch without blocking. The arguments, including the boxed
        /// seqPlan, match the blocking form.
        /// </summary>
        public void GetNewPartRevInspPlanAttchAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, int seqPlan, CallContextDataSetType callContextIn, object userState) {
            // Sets the shared callback only on the first asynchronous call.
            if ((this.GetNewPartRevInspPlanAttchOperationCompleted == null)) {
                this.GetNewPartRevInspPlanAttchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRevInspPlanAttchOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRevInspPlanAttch", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        seqPlan,
                        callContextIn}, this.GetNewPartRevInspPlanAttchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartRevInspPlanAttchCompleted with the forwarded completion values if
        /// anyone subscribed.
        /// </summary>
        private void OnGetNewPartRevInspPlanAttchOperationCompleted(object arg) {
            if ((this.GetNewPartRevInspPlanAttchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRevInspPlanAttchCompleted(this, new GetNewPartRevInspPlanAttchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartRevInspVend call. Its argument list is the same as
        /// GetNewPartRevAttch: company, dataset, part, revision, alternate method and call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartRevInspVend", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartRevInspVend(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Arguments packed in declared order for the wrapped request.
            object[] results = this.Invoke("GetNewPartRevInspVend", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn});
            // Call context cast from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewPartRevInspVend asynchronously with no user state.
        /// </summary>
        public void GetNewPartRevInspVendAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn) {
            this.GetNewPartRevInspVendAsync(CompanyID, ds, partNum, revisionNum, altMethod, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetNewPartRevInspVend; any error or cancellation is reported in the
        /// completed event rather than thrown here.
        /// </summary>
        public void GetNewPartRevInspVendAsync(string CompanyID, PartDataSetType ds, string partNum, string revisionNum, string altMethod, CallContextDataSetType callContextIn, object userState) {
            // Creates the completion delegate once and reuses it.
            if ((this.GetNewPartRevInspVendOperationCompleted == null)) {
                this.GetNewPartRevInspVendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartRevInspVendOperationCompleted);
            }
            this.InvokeAsync("GetNewPartRevInspVend", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        revisionNum,
                        altMethod,
                        callContextIn}, this.GetNewPartRevInspVendOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback that raises GetNewPartRevInspVendCompleted when a handler is
        /// attached.
        /// </summary>
        private void OnGetNewPartRevInspVendOperationCompleted(object arg) {
            if ((this.GetNewPartRevInspVendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartRevInspVendCompleted(this, new GetNewPartRevInspVendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartSubs call with the short four-argument form: company, dataset, part
        /// number and call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartSubs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartSubs(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Four values in declared order.
            object[] results = this.Invoke("GetNewPartSubs", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn});
            // The returned call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// GetNewPartSubs async start with a null user state.
        /// </summary>
        public void GetNewPartSubsAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn) {
            this.GetNewPartSubsAsync(CompanyID, ds, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous GetNewPartSubs, reported through GetNewPartSubsCompleted.
        /// </summary>
        public void GetNewPartSubsAsync(string CompanyID, PartDataSetType ds, string partNum, CallContextDataSetType callContextIn, object userState) {
            // One-time setup of the shared callback.
            if ((this.GetNewPartSubsOperationCompleted == null)) {
                this.GetNewPartSubsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartSubsOperationCompleted);
            }
            this.InvokeAsync("GetNewPartSubs", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        callContextIn}, this.GetNewPartSubsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewPartSubsCompleted with the typed args or does nothing if no handler is
        /// attached.
        /// </summary>
        private void OnGetNewPartSubsOperationCompleted(object arg) {
            if ((this.GetNewPartSubsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartSubsCompleted(this, new GetNewPartSubsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewPartWhse call. It sends a plant value after partNum and returns the
        /// dataset from slot 0 and the call context from slot 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewPartWhse", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewPartWhse(string CompanyID, PartDataSetType ds, string partNum, string plant, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // plant is fourth in the array, matching the signature.
            object[] results = this.Invoke("GetNewPartWhse", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        plant,
                        callContextIn});
            // Returned call context.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Null user state overload for GetNewPartWhse.
        /// </summary>
        public void GetNewPartWhseAsync(string CompanyID, PartDataSetType ds, string partNum, string plant, CallContextDataSetType callContextIn) {
            this.GetNewPartWhseAsync(CompanyID, ds, partNum, plant, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetNewPartWhse; the result comes only through GetNewPartWhseCompleted.
        /// </summary>
        public void GetNewPartWhseAsync(string CompanyID, PartDataSetType ds, string partNum, string plant, CallContextDataSetType callContextIn, object userState) {
            // Creates the delegate the first time and keeps it for later calls.
            if ((this.GetNewPartWhseOperationCompleted == null)) {
                this.GetNewPartWhseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewPartWhseOperationCompleted);
            }
            this.InvokeAsync("GetNewPartWhse", new object[] {
                        CompanyID,
                        ds,
                        partNum,
                        plant,
                        callContextIn}, this.GetNewPartWhseOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion data to GetNewPartWhseCompleted subscribers.
        /// </summary>
        private void OnGetNewPartWhseOperationCompleted(object arg) {
            if ((this.GetNewPartWhseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewPartWhseCompleted(this, new GetNewPartWhseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetNewTaxExempt call with the longest argument list here, eight values
        /// including the call context. The five string keys after the dataset are sent as given,
        /// and the dataset and call context come back in slots 0 and 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetNewTaxExempt", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetNewTaxExempt(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string taxCode, string rateCode, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // relatedToFile, key1, key2, taxCode and rateCode follow the dataset in exactly this
            // order; swapping any two strings compiles but sends each value under the wrong
            // element.
            object[] results = this.Invoke("GetNewTaxExempt", new object[] {
                        CompanyID,
                        ds,
                        relatedToFile,
                        key1,
                        key2,
                        taxCode,
                        rateCode,
                        callContextIn});
            // Call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// Starts GetNewTaxExempt asynchronously, passing null as the user state.
        /// </summary>
        public void GetNewTaxExemptAsync(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string taxCode, string rateCode, CallContextDataSetType callContextIn) {
            this.GetNewTaxExemptAsync(CompanyID, ds, relatedToFile, key1, key2, taxCode, rateCode, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous GetNewTaxExempt. The eight-value array matches the blocking form, followed
        /// by the callback and userState.
        /// </summary>
        public void GetNewTaxExemptAsync(string CompanyID, PartDataSetType ds, string relatedToFile, string key1, string key2, string taxCode, string rateCode, CallContextDataSetType callContextIn, object userState) {
            // Lazy creation of the GetNewTaxExempt completion delegate.
            if ((this.GetNewTaxExemptOperationCompleted == null)) {
                this.GetNewTaxExemptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewTaxExemptOperationCompleted);
            }
            this.InvokeAsync("GetNewTaxExempt", new object[] {
                        CompanyID,
                        ds,
                        relatedToFile,
                        key1,
                        key2,
                        taxCode,
                        rateCode,
                        callContextIn}, this.GetNewTaxExemptOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetNewTaxExemptCompleted with the forwarded completion values if subscribed.
        /// </summary>
        private void OnGetNewTaxExemptOperationCompleted(object arg) {
            if ((this.GetNewTaxExemptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewTaxExemptCompleted(this, new GetNewTaxExemptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetPartForLink call. Unlike the GetNew operations, it sends no dataset, only
        /// the company, part number and call context, yet it still returns a dataset in slot 0.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPartForLink", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetPartForLink(string CompanyID, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Three arguments; since there is no dataset parameter, the array is shorter than in
            // the other dataset-returning calls.
            object[] results = this.Invoke("GetPartForLink", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn});
            // Returned call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        /// <summary>
        /// GetPartForLink async start with a null user state.
        /// </summary>
        public void GetPartForLinkAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn) {
            this.GetPartForLinkAsync(CompanyID, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking GetPartForLink, reported through GetPartForLinkCompleted.
        /// </summary>
        public void GetPartForLinkAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn, object userState) {
            // Creates the completion delegate only once.
            if ((this.GetPartForLinkOperationCompleted == null)) {
                this.GetPartForLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPartForLinkOperationCompleted);
            }
            this.InvokeAsync("GetPartForLink", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn}, this.GetPartForLinkOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetPartForLinkCompleted with the typed args when a handler exists.
        /// </summary>
        private void OnGetPartForLinkOperationCompleted(object arg) {
            if ((this.GetPartForLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPartForLinkCompleted(this, new GetPartForLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetPartFromRowID call that returns a bool and fills two string out parameters
        /// plus the call context. The reply array therefore has four slots: the bool in slot 0,
        /// opPartNum in 1, opUOM in 2 and the call context in 3.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPartFromRowID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPartFromRowID(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, out string opPartNum, out string opUOM, out CallContextDataSetType callContextOut) {
            // Only the four in-parameters are sent; all three out parameters come back in the
            // results array.
            object[] results = this.Invoke("GetPartFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn});
            // Out values follow their declared order. For a reply holding {true, partNum, uom,
            // context}, opPartNum takes slot 1 and opUOM takes slot 2.
            opPartNum = ((string)(results[1]));
            opUOM = ((string)(results[2]));
            // Here the call context moves to slot 3, because two string outs come before it in the
            // signature.
            callContextOut = ((CallContextDataSetType)(results[3]));
            // Unboxes slot 0 as bool. A null there would throw NullReferenceException rather than
            // produce false.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// GetPartFromRowID async start with a null user state.
        /// </summary>
        public void GetPartFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn) {
            this.GetPartFromRowIDAsync(CompanyID, ipRowType, ipRowID, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous GetPartFromRowID. The bool result and the out values reach the caller only
        /// through GetPartFromRowIDCompleted.
        /// </summary>
        public void GetPartFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, object userState) {
            // One-time creation of the shared completion delegate.
            if ((this.GetPartFromRowIDOperationCompleted == null)) {
                this.GetPartFromRowIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPartFromRowIDOperationCompleted);
            }
            this.InvokeAsync("GetPartFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn}, this.GetPartFromRowIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in GetPartFromRowIDCompletedEventArgs, which receives the
        /// whole results array with all four slots, and raises the event if subscribed.
        /// </summary>
        private void OnGetPartFromRowIDOperationCompleted(object arg) {
            if ((this.GetPartFromRowIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPartFromRowIDCompleted(this, new GetPartFromRowIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking GetPartGlobalFields call that returns a string in slot 0 instead of a dataset,
        /// with the call context in slot 1. globalLock is sent as a boolean element between partNum
        /// and the call context.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetPartGlobalFields", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPartGlobalFields(string CompanyID, string partNum, bool globalLock, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // globalLock is boxed into the array in third position.
            object[] results = this.Invoke("GetPartGlobalFields", new object[] {
                        CompanyID,
                        partNum,
                        globalLock,
                        callContextIn});
            // Returned call context from slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Casts slot 0 to string; a null reply stays null rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts GetPartGlobalFields asynchronously by forwarding to the overload that takes a
        /// user state, passing null.
        /// </summary>
        public void GetPartGlobalFieldsAsync(string CompanyID, string partNum, bool globalLock, CallContextDataSetType callContextIn) {
            this.GetPartGlobalFieldsAsync(CompanyID, partNum, globalLock, callContextIn, null);
        }
    }
}
