#pragma warning disable 1591

namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <summary>
        /// Convenience overload for the asynchronous CheckAltMethodForDelete call. It forwards
        /// every argument unchanged and supplies null for userState, so the completion event's
        /// UserState is null and cannot tell overlapping calls on this proxy apart.
        /// </summary>
        public void CheckAltMethodForDeleteAsync(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, CallContextDataSetType callContextIn) {
            this.CheckAltMethodForDeleteAsync(CompanyID, ipPartNum, ipRevisionNum, ipAltMethod, callContextIn, null);
        }
        
        /// <summary>
        /// Starts CheckAltMethodForDelete without blocking and returns at once. The outcome comes
        /// back only through OnCheckAltMethodForDeleteOperationCompleted and the
        /// CheckAltMethodForDeleteCompleted event, so a handler attached after this call can miss
        /// the result.
        /// </summary>
        public void CheckAltMethodForDeleteAsync(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, CallContextDataSetType callContextIn, object userState) {
            // The delegate is created on the first asynchronous call on this proxy instance and
            // kept in the field, so later CheckAltMethodForDelete calls reuse the same callback
            // instead of building a new one each time.
            if ((this.CheckAltMethodForDeleteOperationCompleted == null)) {
                this.CheckAltMethodForDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAltMethodForDeleteOperationCompleted);
            }
            // The five values go out in this exact order. With wrapped parameter style, each array
            // item becomes a child element of the request, named after the matching method
            // parameter. userState is passed back unchanged in the completion arguments and is
            // also the key that CancelAsync takes to cancel this call.
            this.InvokeAsync("CheckAltMethodForDelete", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipRevisionNum,
                        ipAltMethod,
                        callContextIn}, this.CheckAltMethodForDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class finishes a CheckAltMethodForDelete request. A failure or
        /// cancellation is not thrown here; it is carried in the Error and Cancelled values passed
        /// to the event, so handlers need to look at those first.
        /// </summary>
        private void OnCheckAltMethodForDeleteOperationCompleted(object arg) {
            // When no handler is subscribed, the outcome, including any error, is dropped without
            // notice.
            if ((this.CheckAltMethodForDeleteCompleted != null)) {
                // The base class delivers an InvokeCompletedEventArgs as the untyped arg for
                // callbacks registered through InvokeAsync above, so this cast holds on that path.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckAltMethodForDeleteCompleted(this, new CheckAltMethodForDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binds the method to the remote CheckConfigForDelete operation. The first string is the
        /// SOAP action. Literal use sends values as plain XML without encoding type attributes, and
        /// Wrapped style places all parameters inside one element named after the operation in the
        /// request namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckConfigForDelete", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckConfigForDelete(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipForRevision, CallContextDataSetType callContextIn, out string opMessage, out CallContextDataSetType callContextOut) {
            // Blocks until the response arrives. If the service answers with a SOAP fault, Invoke
            // throws and none of the out parameters below are assigned, so the caller sees only
            // the exception.
            object[] results = this.Invoke("CheckConfigForDelete", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipRevisionNum,
                        ipForRevision,
                        callContextIn});
            // The response is unpacked by position. For a three-slot result such as [true, "msg",
            // ctx], index 1 becomes opMessage, index 2 becomes callContextOut, and index 0 is the
            // return value.
            opMessage = ((string)(results[1]));
            // The context comes back as a separate object; callContextIn is not reassigned here,
            // so a caller who wants the returned context must take it from this out parameter.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The return value is read last although it sits at index 0; unboxing it as bool
            // throws if that slot holds null or a value of another type.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Supplies a null userState; otherwise identical to the full overload below.
        /// </summary>
        public void CheckConfigForDeleteAsync(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipForRevision, CallContextDataSetType callContextIn) {
            this.CheckConfigForDeleteAsync(CompanyID, ipPartNum, ipRevisionNum, ipForRevision, callContextIn, null);
        }
        
        /// <summary>
        /// Non-blocking form of CheckConfigForDelete. It sends the same five values as the
        /// synchronous method but returns nothing, so opMessage and the context are available only
        /// from the CheckConfigForDeleteCompleted event's arguments.
        /// </summary>
        public void CheckConfigForDeleteAsync(string CompanyID, string ipPartNum, string ipRevisionNum, bool ipForRevision, CallContextDataSetType callContextIn, object userState) {
            if ((this.CheckConfigForDeleteOperationCompleted == null)) {
                this.CheckConfigForDeleteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckConfigForDeleteOperationCompleted);
            }
            // ipForRevision is boxed into the object array. Its position between ipRevisionNum and
            // callContextIn must stay the same as in the synchronous call, because the values are
            // matched to parameters by position.
            this.InvokeAsync("CheckConfigForDelete", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipRevisionNum,
                        ipForRevision,
                        callContextIn}, this.CheckConfigForDeleteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw results, error, cancellation flag and user state in
        /// CheckConfigForDeleteCompletedEventArgs and raises the event with this proxy as sender.
        /// </summary>
        private void OnCheckConfigForDeleteOperationCompleted(object arg) {
            if ((this.CheckConfigForDeleteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckConfigForDeleteCompleted(this, new CheckConfigForDeleteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding pattern as the other operations; only the action string and the operation
        /// name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckCOOPercents", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckCOOPercents(string CompanyID, string cPartNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends only the company, the part number and the context. The reply is a two-slot
            // array: the bool at index 0 and callContextOut at index 1.
            object[] results = this.Invoke("CheckCOOPercents", new object[] {
                        CompanyID,
                        cPartNum,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void CheckCOOPercentsAsync(string CompanyID, string cPartNum, CallContextDataSetType callContextIn) {
            this.CheckCOOPercentsAsync(CompanyID, cPartNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of CheckCOOPercents. The callback field is shared by all
        /// CheckCOOPercents calls on this instance, and the result reaches callers only through
        /// CheckCOOPercentsCompleted.
        /// </summary>
        public void CheckCOOPercentsAsync(string CompanyID, string cPartNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.CheckCOOPercentsOperationCompleted == null)) {
                this.CheckCOOPercentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCOOPercentsOperationCompleted);
            }
            this.InvokeAsync("CheckCOOPercents", new object[] {
                        CompanyID,
                        cPartNum,
                        callContextIn}, this.CheckCOOPercentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached to CheckCOOPercentsCompleted, the boolean result and any error
        /// are discarded.
        /// </summary>
        private void OnCheckCOOPercentsOperationCompleted(object arg) {
            if ((this.CheckCOOPercentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCOOPercentsCompleted(this, new CheckCOOPercentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckDuplicateCOO", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckDuplicateCOO(string CompanyID, string ipPart, int ipOrigCountry, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // ipOrigCountry is an int boxed into the array alongside the strings. The reply again
            // has two slots: the bool at index 0 and callContextOut at index 1.
            object[] results = this.Invoke("CheckDuplicateCOO", new object[] {
                        CompanyID,
                        ipPart,
                        ipOrigCountry,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void CheckDuplicateCOOAsync(string CompanyID, string ipPart, int ipOrigCountry, CallContextDataSetType callContextIn) {
            this.CheckDuplicateCOOAsync(CompanyID, ipPart, ipOrigCountry, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of CheckDuplicateCOO. The same four values are sent in the same order
        /// as the blocking call, and the outcome is delivered through CheckDuplicateCOOCompleted.
        /// </summary>
        public void CheckDuplicateCOOAsync(string CompanyID, string ipPart, int ipOrigCountry, CallContextDataSetType callContextIn, object userState) {
            if ((this.CheckDuplicateCOOOperationCompleted == null)) {
                this.CheckDuplicateCOOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckDuplicateCOOOperationCompleted);
            }
            this.InvokeAsync("CheckDuplicateCOO", new object[] {
                        CompanyID,
                        ipPart,
                        ipOrigCountry,
                        callContextIn}, this.CheckDuplicateCOOOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class's completion arguments into CheckDuplicateCOOCompletedEventArgs;
        /// nothing happens when the event has no subscribers.
        /// </summary>
        private void OnCheckDuplicateCOOOperationCompleted(object arg) {
            if ((this.CheckDuplicateCOOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckDuplicateCOOCompleted(this, new CheckDuplicateCOOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckPartChanges", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType CheckPartChanges(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out string cPartChangedMsgText, out string cPartSNChangedMsgText, out CallContextDataSetType callContextOut) {
            // Sends the whole ds dataset to the service. ds is passed by value, so the caller's
            // variable still refers to its own object, and anything the service changed is visible
            // only in the returned dataset.
            object[] results = this.Invoke("CheckPartChanges", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            // Four-slot reply: index 0 is the dataset, index 1 is cPartChangedMsgText, index 2 is
            // cPartSNChangedMsgText and index 3 is the context. A null in either message slot
            // passes through the string cast unchanged.
            cPartChangedMsgText = ((string)(results[1]));
            cPartSNChangedMsgText = ((string)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            // Casting null to a reference type does not throw, so a null dataset in slot 0 is
            // returned as null rather than raising an error here.
            return ((PartDataSetType)(results[0]));
        }
        
        public void CheckPartChangesAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.CheckPartChangesAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of CheckPartChanges. Both message strings and the updated dataset
        /// arrive only inside CheckPartChangesCompletedEventArgs.
        /// </summary>
        public void CheckPartChangesAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.CheckPartChangesOperationCompleted == null)) {
                this.CheckPartChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPartChangesOperationCompleted);
            }
            this.InvokeAsync("CheckPartChanges", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.CheckPartChangesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckPartChangesCompleted with the results array the base class collected; that
        /// array is not unpacked in this method.
        /// </summary>
        private void OnCheckPartChangesOperationCompleted(object arg) {
            if ((this.CheckPartChangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPartChangesCompleted(this, new CheckPartChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ConstructExampleString", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ConstructExampleString(string CompanyID, string ipMask, string ipPart, CallContextDataSetType callContextIn, out string opExampleStr, out CallContextDataSetType callContextOut) {
            // ipMask and ipPart are sent in that order. Swapping them in the array would send each
            // value under the other's element name without any error at this point.
            object[] results = this.Invoke("ConstructExampleString", new object[] {
                        CompanyID,
                        ipMask,
                        ipPart,
                        callContextIn});
            // Three-slot reply: index 1 is opExampleStr, index 2 is the context, and index 0 is
            // the bool return value.
            opExampleStr = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
        
        public void ConstructExampleStringAsync(string CompanyID, string ipMask, string ipPart, CallContextDataSetType callContextIn) {
            this.ConstructExampleStringAsync(CompanyID, ipMask, ipPart, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of ConstructExampleString. It reuses one lazily created callback per
        /// proxy and reports through ConstructExampleStringCompleted.
        /// </summary>
        public void ConstructExampleStringAsync(string CompanyID, string ipMask, string ipPart, CallContextDataSetType callContextIn, object userState) {
            if ((this.ConstructExampleStringOperationCompleted == null)) {
                this.ConstructExampleStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConstructExampleStringOperationCompleted);
            }
            this.InvokeAsync("ConstructExampleString", new object[] {
                        CompanyID,
                        ipMask,
                        ipPart,
                        callContextIn}, this.ConstructExampleStringOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when ConstructExampleStringCompleted has no handler, so an error from an
        /// unobserved call is lost.
        /// </summary>
        private void OnConstructExampleStringOperationCompleted(object arg) {
            if ((this.ConstructExampleStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConstructExampleStringCompleted(this, new ConstructExampleStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteByID(string CompanyID, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Only partNum identifies the record to the remote operation. The two-slot reply gives
            // the bool at index 0 and the context at index 1.
            object[] results = this.Invoke("DeleteByID", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void DeleteByIDAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn) {
            this.DeleteByIDAsync(CompanyID, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of DeleteByID; the boolean outcome is only available from
        /// DeleteByIDCompleted.
        /// </summary>
        public void DeleteByIDAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.DeleteByIDOperationCompleted == null)) {
                this.DeleteByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteByIDOperationCompleted);
            }
            this.InvokeAsync("DeleteByID", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn}, this.DeleteByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteByIDCompleted with the error and cancellation state the base class
        /// recorded.
        /// </summary>
        private void OnDeleteByIDOperationCompleted(object arg) {
            if ((this.DeleteByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteByIDCompleted(this, new DeleteByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteMRPJobs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType DeleteMRPJobs(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Same dataset round trip as CheckPartChanges: ds is serialized into the request, and
            // the dataset deserialized from slot 0 of the reply is returned as a separate object.
            object[] results = this.Invoke("DeleteMRPJobs", new object[] {
                        CompanyID,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void DeleteMRPJobsAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.DeleteMRPJobsAsync(CompanyID, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of DeleteMRPJobs; the resulting dataset is delivered in
        /// DeleteMRPJobsCompletedEventArgs.
        /// </summary>
        public void DeleteMRPJobsAsync(string CompanyID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.DeleteMRPJobsOperationCompleted == null)) {
                this.DeleteMRPJobsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMRPJobsOperationCompleted);
            }
            this.InvokeAsync("DeleteMRPJobs", new object[] {
                        CompanyID,
                        ds,
                        callContextIn}, this.DeleteMRPJobsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when DeleteMRPJobsCompleted has no subscribers.
        /// </summary>
        private void OnDeleteMRPJobsOperationCompleted(object arg) {
            if ((this.DeleteMRPJobsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMRPJobsCompleted(this, new DeleteMRPJobsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DeleteMultiLevelRules", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType DeleteMultiLevelRules(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // newSourceType is sent before ds, matching the parameter order. The reply has two
            // slots: the dataset at index 0 and the context at index 1.
            object[] results = this.Invoke("DeleteMultiLevelRules", new object[] {
                        CompanyID,
                        newSourceType,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void DeleteMultiLevelRulesAsync(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.DeleteMultiLevelRulesAsync(CompanyID, newSourceType, ds, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of DeleteMultiLevelRules, sending the same four values in the same
        /// order as the blocking call.
        /// </summary>
        public void DeleteMultiLevelRulesAsync(string CompanyID, string newSourceType, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.DeleteMultiLevelRulesOperationCompleted == null)) {
                this.DeleteMultiLevelRulesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteMultiLevelRulesOperationCompleted);
            }
            this.InvokeAsync("DeleteMultiLevelRules", new object[] {
                        CompanyID,
                        newSourceType,
                        ds,
                        callContextIn}, this.DeleteMultiLevelRulesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to DeleteMultiLevelRulesCompleted, if any handler is attached.
        /// </summary>
        private void OnDeleteMultiLevelRulesOperationCompleted(object arg) {
            if ((this.DeleteMultiLevelRulesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteMultiLevelRulesCompleted(this, new DeleteMultiLevelRulesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/DuplicatePart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType DuplicatePart(string CompanyID, string sourcePartNum, string targetPartNum, string targetPartDescription, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the source part, target part and target description as three separate strings,
            // then returns the dataset from slot 0. The context comes from slot 1.
            object[] results = this.Invoke("DuplicatePart", new object[] {
                        CompanyID,
                        sourcePartNum,
                        targetPartNum,
                        targetPartDescription,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void DuplicatePartAsync(string CompanyID, string sourcePartNum, string targetPartNum, string targetPartDescription, CallContextDataSetType callContextIn) {
            this.DuplicatePartAsync(CompanyID, sourcePartNum, targetPartNum, targetPartDescription, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of DuplicatePart. The five values keep the order of the synchronous
        /// call, and the resulting dataset comes back through DuplicatePartCompleted.
        /// </summary>
        public void DuplicatePartAsync(string CompanyID, string sourcePartNum, string targetPartNum, string targetPartDescription, CallContextDataSetType callContextIn, object userState) {
            if ((this.DuplicatePartOperationCompleted == null)) {
                this.DuplicatePartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicatePartOperationCompleted);
            }
            this.InvokeAsync("DuplicatePart", new object[] {
                        CompanyID,
                        sourcePartNum,
                        targetPartNum,
                        targetPartDescription,
                        callContextIn}, this.DuplicatePartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DuplicatePartCompleted; errors from the remote call appear only in the event
        /// arguments.
        /// </summary>
        private void OnDuplicatePartOperationCompleted(object arg) {
            if ((this.DuplicatePartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DuplicatePartCompleted(this, new DuplicatePartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/FindFirstPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindFirstPart(string CompanyID, string ipPartNum, int ipCustNum, CallContextDataSetType callContextIn, out string opPartNum, out string opUOM, out string opMatchType, out string opRowID, out CallContextDataSetType callContextOut) {
            // ipCustNum is an int boxed into the request together with the part number string.
            object[] results = this.Invoke("FindFirstPart", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipCustNum,
                        callContextIn});
            // Six-slot reply, for example [true, part, uom, match, rowId, ctx]. Indices 1 to 4
            // fill opPartNum, opUOM, opMatchType and opRowID in that order, and index 5 is the
            // context.
            opPartNum = ((string)(results[1]));
            opUOM = ((string)(results[2]));
            opMatchType = ((string)(results[3]));
            opRowID = ((string)(results[4]));
            callContextOut = ((CallContextDataSetType)(results[5]));
            return ((bool)(results[0]));
        }
        
        public void FindFirstPartAsync(string CompanyID, string ipPartNum, int ipCustNum, CallContextDataSetType callContextIn) {
            this.FindFirstPartAsync(CompanyID, ipPartNum, ipCustNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of FindFirstPart. All four string results arrive only inside
        /// FindFirstPartCompletedEventArgs.
        /// </summary>
        public void FindFirstPartAsync(string CompanyID, string ipPartNum, int ipCustNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.FindFirstPartOperationCompleted == null)) {
                this.FindFirstPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindFirstPartOperationCompleted);
            }
            this.InvokeAsync("FindFirstPart", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipCustNum,
                        callContextIn}, this.FindFirstPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the raw results array for FindFirstPart to its typed event arguments without
        /// unpacking it here.
        /// </summary>
        private void OnFindFirstPartOperationCompleted(object arg) {
            if ((this.FindFirstPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindFirstPartCompleted(this, new FindFirstPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/FindPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindPart(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, out string opPartNum, out string opUOM, out string opMatchType, out CallContextDataSetType callContextOut) {
            // Takes the same inputs as FindPartAndGetRowID below but returns one fewer value.
            object[] results = this.Invoke("FindPart", new object[] {
                        CompanyID,
                        ipPartNum,
                        callContextIn});
            // Five-slot reply: indices 1 to 3 are opPartNum, opUOM and opMatchType, index 4 is the
            // context, and index 0 is the bool.
            opPartNum = ((string)(results[1]));
            opUOM = ((string)(results[2]));
            opMatchType = ((string)(results[3]));
            callContextOut = ((CallContextDataSetType)(results[4]));
            return ((bool)(results[0]));
        }
        
        public void FindPartAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn) {
            this.FindPartAsync(CompanyID, ipPartNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of FindPart; it reports through FindPartCompleted using its own
        /// callback field.
        /// </summary>
        public void FindPartAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.FindPartOperationCompleted == null)) {
                this.FindPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPartOperationCompleted);
            }
            this.InvokeAsync("FindPart", new object[] {
                        CompanyID,
                        ipPartNum,
                        callContextIn}, this.FindPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Nothing is raised when FindPartCompleted has no handler.
        /// </summary>
        private void OnFindPartOperationCompleted(object arg) {
            if ((this.FindPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindPartCompleted(this, new FindPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/FindPartAndGetRowID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FindPartAndGetRowID(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, out string opPartNum, out string opUOM, out string opMatchType, out string opRowID, out CallContextDataSetType callContextOut) {
            // Same inputs as FindPart, but the reply adds opRowID.
            object[] results = this.Invoke("FindPartAndGetRowID", new object[] {
                        CompanyID,
                        ipPartNum,
                        callContextIn});
            // Six-slot reply: index 4 holds opRowID and the context moves to index 5. Reading
            // index 4 as the context here would make the cast throw whenever that slot holds a
            // string.
            opPartNum = ((string)(results[1]));
            opUOM = ((string)(results[2]));
            opMatchType = ((string)(results[3]));
            opRowID = ((string)(results[4]));
            callContextOut = ((CallContextDataSetType)(results[5]));
            return ((bool)(results[0]));
        }
        
        public void FindPartAndGetRowIDAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn) {
            this.FindPartAndGetRowIDAsync(CompanyID, ipPartNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of FindPartAndGetRowID; its results come back through
        /// FindPartAndGetRowIDCompleted.
        /// </summary>
        public void FindPartAndGetRowIDAsync(string CompanyID, string ipPartNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.FindPartAndGetRowIDOperationCompleted == null)) {
                this.FindPartAndGetRowIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindPartAndGetRowIDOperationCompleted);
            }
            this.InvokeAsync("FindPartAndGetRowID", new object[] {
                        CompanyID,
                        ipPartNum,
                        callContextIn}, this.FindPartAndGetRowIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the FindPartAndGetRowID outcome and raises the event with this proxy as sender.
        /// </summary>
        private void OnFindPartAndGetRowIDOperationCompleted(object arg) {
            if ((this.FindPartAndGetRowIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindPartAndGetRowIDCompleted(this, new FindPartAndGetRowIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetByID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType GetByID(string CompanyID, string partNum, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Fetches by company and partNum and returns the dataset deserialized from slot 0; the
            // context comes from slot 1.
            object[] results = this.Invoke("GetByID", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void GetByIDAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn) {
            this.GetByIDAsync(CompanyID, partNum, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of GetByID; the dataset arrives in GetByIDCompletedEventArgs.
        /// </summary>
        public void GetByIDAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetByIDOperationCompleted == null)) {
                this.GetByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetByIDOperationCompleted);
            }
            this.InvokeAsync("GetByID", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn}, this.GetByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped silently when GetByIDCompleted has no subscribers.
        /// </summary>
        private void OnGetByIDOperationCompleted(object arg) {
            if ((this.GetByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetByIDCompleted(this, new GetByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetCodeDescList", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCodeDescList(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // tableName and fieldName are passed as plain strings in that order.
            object[] results = this.Invoke("GetCodeDescList", new object[] {
                        CompanyID,
                        tableName,
                        fieldName,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The return value is a string, so a null in slot 0 is returned as null instead of
            // throwing.
            return ((string)(results[0]));
        }
        
        public void GetCodeDescListAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn) {
            this.GetCodeDescListAsync(CompanyID, tableName, fieldName, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of GetCodeDescList; the string result is delivered through
        /// GetCodeDescListCompleted.
        /// </summary>
        public void GetCodeDescListAsync(string CompanyID, string tableName, string fieldName, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetCodeDescListOperationCompleted == null)) {
                this.GetCodeDescListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCodeDescListOperationCompleted);
            }
            this.InvokeAsync("GetCodeDescList", new object[] {
                        CompanyID,
                        tableName,
                        fieldName,
                        callContextIn}, this.GetCodeDescListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCodeDescListCompleted with the base class's results, error, cancellation flag
        /// and user state.
        /// </summary>
        private void OnGetCodeDescListOperationCompleted(object arg) {
            if ((this.GetCodeDescListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCodeDescListCompleted(this, new GetCodeDescListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/GetCustNumFromRowID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetCustNumFromRowID(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, out string opPartNum, out int opCustNum, out CallContextDataSetType callContextOut) {
            // ipRowType and ipRowID are sent as strings, in that order, ahead of the context.
            object[] results = this.Invoke("GetCustNumFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn});
            // Four-slot reply: index 1 is opPartNum, index 2 is opCustNum, index 3 is the context,
            // and index 0 is the bool.
            opPartNum = ((string)(results[1]));
            // Unboxing slot 2 to int throws if it holds null or a boxed value of another numeric
            // type, unlike the string casts around it.
            opCustNum = ((int)(results[2]));
            callContextOut = ((CallContextDataSetType)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void GetCustNumFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn) {
            this.GetCustNumFromRowIDAsync(CompanyID, ipRowType, ipRowID, callContextIn, null);
        }
        
        /// <summary>
        /// Asynchronous form of GetCustNumFromRowID; opPartNum and opCustNum come back only inside
        /// GetCustNumFromRowIDCompletedEventArgs.
        /// </summary>
        public void GetCustNumFromRowIDAsync(string CompanyID, string ipRowType, string ipRowID, CallContextDataSetType callContextIn, object userState) {
            if ((this.GetCustNumFromRowIDOperationCompleted == null)) {
                this.GetCustNumFromRowIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustNumFromRowIDOperationCompleted);
            }
            this.InvokeAsync("GetCustNumFromRowID", new object[] {
                        CompanyID,
                        ipRowType,
                        ipRowID,
                        callContextIn}, this.GetCustNumFromRowIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Final completion handler; like the others, it raises its event only when a handler is
        /// attached.
        /// </summary>
        private void OnGetCustNumFromRowIDOperationCompleted(object arg) {
            if ((this.GetCustNumFromRowIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustNumFromRowIDCompleted(this, new GetCustNumFromRowIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
