/*
 * Client-side SOAP proxy methods for a part service, built on the WSE 3 WebServicesClientProtocol
 * base. Most operations appear three ways: a blocking method, two Async overloads, and a private
 * completion handler. The blocking method passes its inputs to Invoke as a positional array and
 * reads the reply array, where index 0 is the return element and later indexes hold the out values
 * in declared order. The Async overloads create a SendOrPostCallback on first use, cache it in a
 * per-operation field, and pass it to InvokeAsync. When the reply arrives, the matching handler
 * wraps it in a typed event-args object and raises that operation's Completed event.
 */
namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Xml;
    using System.CodeDom.Compiler;
    
    /// <remarks/>
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        /// <remarks/>
        public void getSNFormatAsync(string CompanyID, CallContextDataSetType callContextIn) {
            // Forwards with a null userState, so the completion event args carry no caller state
            // and a handler cannot tell overlapping calls apart by UserState.
            this.getSNFormatAsync(CompanyID, callContextIn, null);
        }
        
        /// <remarks/>
        public void getSNFormatAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The callback field starts null and is filled on the first async call; every later
            // getSNFormat async call reuses the same delegate.
            if ((this.getSNFormatOperationCompleted == null)) {
                this.getSNFormatOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSNFormatOperationCompleted);
            }
            // InvokeAsync returns at once, and the reply later reaches the cached callback. The
            // array order must match the request elements: company first, then the call context.
            this.InvokeAsync("getSNFormat", new object[] {
                        CompanyID,
                        callContextIn}, this.getSNFormatOperationCompleted, userState);
        }
        
        /// <summary>
        /// The argument arrives as object because SendOrPostCallback takes object. It is always the
        /// InvokeCompletedEventArgs built by the base class for this operation.
        /// </summary>
        private void OngetSNFormatOperationCompleted(object arg) {
            // With no subscriber attached, the reply, including any error, is dropped silently.
            if ((this.getSNFormatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are passed on rather than thrown here, so an async failure
                // reaches the caller only through the event args.
                this.getSNFormatCompleted(this, new getSNFormatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/GlbPartsExist", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GlbPartsExist(string CompanyID, CallContextDataSetType callContextIn, [System.Xml.Serialization.XmlElementAttribute("glbPartsExist")] out bool glbPartsExist1, out CallContextDataSetType callContextOut) {
            // Invoke blocks until the reply is parsed. A SOAP fault comes back as a SoapException,
            // and in that case none of the out values are assigned.
            object[] results = this.Invoke("GlbPartsExist", new object[] {
                        CompanyID,
                        callContextIn});
            // Reply layout: [0] is the method's own result, [1] is the element named
            // "glbPartsExist" (mapped onto glbPartsExist1 by the attribute), and [2] is the
            // returned call context. A cast fails if the reply lacks these in this order.
            glbPartsExist1 = ((bool)(results[1]));
            // The call context is returned as a separate out value. It comes from the reply, not
            // from callContextIn.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The return value and glbPartsExist1 are both booleans read from different reply
            // slots, so a caller must choose which one to test.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GlbPartsExistAsync(string CompanyID, CallContextDataSetType callContextIn) {
            // Same as the other short overloads: userState defaults to null.
            this.GlbPartsExistAsync(CompanyID, callContextIn, null);
        }
        
        /// <remarks/>
        public void GlbPartsExistAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // The GlbPartsExist callback is cached separately from the other operations'
            // callbacks, so each event is raised only by its own handler.
            if ((this.GlbPartsExistOperationCompleted == null)) {
                this.GlbPartsExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGlbPartsExistOperationCompleted);
            }
            // The operation name string must match the one in the SOAP attribute on GlbPartsExist,
            // or the base class cannot find the method's metadata.
            this.InvokeAsync("GlbPartsExist", new object[] {
                        CompanyID,
                        callContextIn}, this.GlbPartsExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the GlbPartsExist reply arrives. It converts the generic args into
        /// GlbPartsExistCompletedEventArgs.
        /// </summary>
        private void OnGlbPartsExistOperationCompleted(object arg) {
            // Nothing happens when no handler is attached to GlbPartsExistCompleted.
            if ((this.GlbPartsExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed over unchanged. It has the same three-slot
                // layout the blocking method unpacks.
                this.GlbPartsExistCompleted(this, new GlbPartsExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/HasIntrastat", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool HasIntrastat(string CompanyID, CallContextDataSetType callContextIn, [System.Xml.Serialization.XmlElementAttribute("hasIntrastat")] out bool hasIntrastat1, out CallContextDataSetType callContextOut) {
            // Sends only company and context. The reply uses the same three-slot shape as
            // GlbPartsExist.
            object[] results = this.Invoke("HasIntrastat", new object[] {
                        CompanyID,
                        callContextIn});
            // Slot 1 is the "hasIntrastat" element. It is mapped onto hasIntrastat1 by the
            // XmlElement attribute on the parameter.
            hasIntrastat1 = ((bool)(results[1]));
            // The out context follows the extra boolean, so it sits at index 2 here rather than 1.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The wrapped method result is always slot 0, whatever out parameters follow it.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void HasIntrastatAsync(string CompanyID, CallContextDataSetType callContextIn) {
            // Delegates with a null userState.
            this.HasIntrastatAsync(CompanyID, callContextIn, null);
        }
        
        /// <remarks/>
        public void HasIntrastatAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the HasIntrastat completion delegate once per proxy instance.
            if ((this.HasIntrastatOperationCompleted == null)) {
                this.HasIntrastatOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHasIntrastatOperationCompleted);
            }
            // Argument order mirrors the blocking HasIntrastat call.
            this.InvokeAsync("HasIntrastat", new object[] {
                        CompanyID,
                        callContextIn}, this.HasIntrastatOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised once per HasIntrastat async call whose reply has come back.
        /// </summary>
        private void OnHasIntrastatOperationCompleted(object arg) {
            // Skips raising the event when no handler is attached.
            if ((this.HasIntrastatCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the results, the error, the cancel flag and the state to
                // HasIntrastatCompletedEventArgs.
                this.HasIntrastatCompleted(this, new HasIntrastatCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/IsRunOutOnHand", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsRunOutOnHand(string CompanyID, string partNum, CallContextDataSetType callContextIn, [System.Xml.Serialization.XmlElementAttribute("isRunOutOnHand")] out bool isRunOutOnHand1, out CallContextDataSetType callContextOut) {
            // Three inputs are sent in request order: company, part number, context.
            object[] results = this.Invoke("IsRunOutOnHand", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn});
            // Slot 1 carries the "isRunOutOnHand" reply element, mapped onto isRunOutOnHand1.
            isRunOutOnHand1 = ((bool)(results[1]));
            // The returned context is at index 2 because one extra boolean comes before it.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // The method result in slot 0 is returned separately from the out flag.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsRunOutOnHandAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn) {
            // Short overload; the part number is passed through and userState is null.
            this.IsRunOutOnHandAsync(CompanyID, partNum, callContextIn, null);
        }
        
        /// <remarks/>
        public void IsRunOutOnHandAsync(string CompanyID, string partNum, CallContextDataSetType callContextIn, object userState) {
            // Builds the IsRunOutOnHand callback on first use only.
            if ((this.IsRunOutOnHandOperationCompleted == null)) {
                this.IsRunOutOnHandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsRunOutOnHandOperationCompleted);
            }
            // The async request carries the same three positional arguments as the blocking form.
            this.InvokeAsync("IsRunOutOnHand", new object[] {
                        CompanyID,
                        partNum,
                        callContextIn}, this.IsRunOutOnHandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for IsRunOutOnHand async calls.
        /// </summary>
        private void OnIsRunOutOnHandOperationCompleted(object arg) {
            // A missing subscriber means the reply is discarded.
            if ((this.IsRunOutOnHandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply for IsRunOutOnHandCompleted subscribers.
                this.IsRunOutOnHandCompleted(this, new IsRunOutOnHandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/LinkGlbPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType LinkGlbPart(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, PartDataSetType ds1, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Both datasets are serialized into the request. The operation's result comes back as
            // a fresh object deserialized from the reply, so ds1 itself is not changed by this
            // call.
            object[] results = this.Invoke("LinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        ds1,
                        callContextIn});
            // Only the context follows the return value, so it sits at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The caller should use this returned PartDataSetType instead of the ds1 it sent.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void LinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, PartDataSetType ds1, CallContextDataSetType callContextIn) {
            // Forwards all six inputs with null userState.
            this.LinkGlbPartAsync(CompanyID, glbCompany, glbPartNum, ds, ds1, callContextIn, null);
        }
        
        /// <remarks/>
        public void LinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, PartDataSetType ds1, CallContextDataSetType callContextIn, object userState) {
            // The LinkGlbPart completion delegate is created once and then reused.
            if ((this.LinkGlbPartOperationCompleted == null)) {
                this.LinkGlbPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLinkGlbPartOperationCompleted);
            }
            // Six positional arguments; their order must match the request element order in the
            // service contract.
            this.InvokeAsync("LinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        ds1,
                        callContextIn}, this.LinkGlbPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles LinkGlbPart replies arriving from InvokeAsync.
        /// </summary>
        private void OnLinkGlbPartOperationCompleted(object arg) {
            // Returns without action when nothing listens.
            if ((this.LinkGlbPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the reply, which holds the updated dataset and context, to
                // LinkGlbPartCompleted.
                this.LinkGlbPartCompleted(this, new LinkGlbPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangePESUNAT", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType OnChangePESUNAT(string CompanyID, string codeType, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The dataset goes out together with codeType, and an updated dataset comes back in
            // slot 0.
            object[] results = this.Invoke("OnChangePESUNAT", new object[] {
                        CompanyID,
                        codeType,
                        ds,
                        callContextIn});
            // The context is the only out value here, so it is at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the reply's dataset rather than the ds argument.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void OnChangePESUNATAsync(string CompanyID, string codeType, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.OnChangePESUNATAsync(CompanyID, codeType, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void OnChangePESUNATAsync(string CompanyID, string codeType, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Creates the OnChangePESUNAT callback lazily. The handler's name carries a doubled
            // "On" because the operation name itself starts with "On".
            if ((this.OnChangePESUNATOperationCompleted == null)) {
                this.OnChangePESUNATOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangePESUNATOperationCompleted);
            }
            // Arguments are sent in the same order as the blocking call.
            this.InvokeAsync("OnChangePESUNAT", new object[] {
                        CompanyID,
                        codeType,
                        ds,
                        callContextIn}, this.OnChangePESUNATOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for OnChangePESUNAT.
        /// </summary>
        private void OnOnChangePESUNATOperationCompleted(object arg) {
            // Skips the event when there are no handlers.
            if ((this.OnChangePESUNATCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply in OnChangePESUNATCompletedEventArgs.
                this.OnChangePESUNATCompleted(this, new OnChangePESUNATCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangePlant", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType OnChangePlant(string CompanyID, string plantCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends plantCode with the dataset and returns the dataset built from the reply.
            object[] results = this.Invoke("OnChangePlant", new object[] {
                        CompanyID,
                        plantCode,
                        ds,
                        callContextIn});
            // The context is read from index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The result is a new dataset from the reply; ds is left as it was.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void OnChangePlantAsync(string CompanyID, string plantCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            // Delegates with null state.
            this.OnChangePlantAsync(CompanyID, plantCode, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void OnChangePlantAsync(string CompanyID, string plantCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // The delegate for OnChangePlant is cached after the first call.
            if ((this.OnChangePlantOperationCompleted == null)) {
                this.OnChangePlantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangePlantOperationCompleted);
            }
            // The four positional arguments match the blocking form.
            this.InvokeAsync("OnChangePlant", new object[] {
                        CompanyID,
                        plantCode,
                        ds,
                        callContextIn}, this.OnChangePlantOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for OnChangePlant.
        /// </summary>
        private void OnOnChangePlantOperationCompleted(object arg) {
            // No subscribers means no event.
            if ((this.OnChangePlantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises OnChangePlantCompleted with the wrapped reply.
                this.OnChangePlantCompleted(this, new OnChangePlantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/OnChangeSNLastUsedSeq", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OnChangeSNLastUsedSeq(string CompanyID, string ipGenSeqStr, string ipLastUsedSeq, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Both sequence values are sent as strings; no parsing or range check happens on this
            // side.
            object[] results = this.Invoke("OnChangeSNLastUsedSeq", new object[] {
                        CompanyID,
                        ipGenSeqStr,
                        ipLastUsedSeq,
                        callContextIn});
            // The context is at index 1 because there are no extra out parameters.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // The boolean answer comes from reply slot 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void OnChangeSNLastUsedSeqAsync(string CompanyID, string ipGenSeqStr, string ipLastUsedSeq, CallContextDataSetType callContextIn) {
            // Forwards both sequence strings with null userState.
            this.OnChangeSNLastUsedSeqAsync(CompanyID, ipGenSeqStr, ipLastUsedSeq, callContextIn, null);
        }
        
        /// <remarks/>
        public void OnChangeSNLastUsedSeqAsync(string CompanyID, string ipGenSeqStr, string ipLastUsedSeq, CallContextDataSetType callContextIn, object userState) {
            // Creates the OnChangeSNLastUsedSeq delegate on the first async call.
            if ((this.OnChangeSNLastUsedSeqOperationCompleted == null)) {
                this.OnChangeSNLastUsedSeqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOnChangeSNLastUsedSeqOperationCompleted);
            }
            // The request order is company, generator string, last-used value, context.
            this.InvokeAsync("OnChangeSNLastUsedSeq", new object[] {
                        CompanyID,
                        ipGenSeqStr,
                        ipLastUsedSeq,
                        callContextIn}, this.OnChangeSNLastUsedSeqOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for OnChangeSNLastUsedSeq.
        /// </summary>
        private void OnOnChangeSNLastUsedSeqOperationCompleted(object arg) {
            // Returns quietly if no handler is attached.
            if ((this.OnChangeSNLastUsedSeqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the reply data to OnChangeSNLastUsedSeqCompleted.
                this.OnChangeSNLastUsedSeqCompleted(this, new OnChangeSNLastUsedSeqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/partCOOAfterGetRows", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool partCOOAfterGetRows(string CompanyID, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Only the company and context are sent, and the reply has just two slots.
            object[] results = this.Invoke("partCOOAfterGetRows", new object[] {
                        CompanyID,
                        callContextIn});
            // The context is read from index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the boolean from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void partCOOAfterGetRowsAsync(string CompanyID, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.partCOOAfterGetRowsAsync(CompanyID, callContextIn, null);
        }
        
        /// <remarks/>
        public void partCOOAfterGetRowsAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the partCOOAfterGetRows callback.
            if ((this.partCOOAfterGetRowsOperationCompleted == null)) {
                this.partCOOAfterGetRowsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpartCOOAfterGetRowsOperationCompleted);
            }
            // Same two arguments as the blocking call.
            this.InvokeAsync("partCOOAfterGetRows", new object[] {
                        CompanyID,
                        callContextIn}, this.partCOOAfterGetRowsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for partCOOAfterGetRows.
        /// </summary>
        private void OnpartCOOAfterGetRowsOperationCompleted(object arg) {
            // Nothing is raised when there are no subscribers.
            if ((this.partCOOAfterGetRowsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply for partCOOAfterGetRowsCompleted.
                this.partCOOAfterGetRowsCompleted(this, new partCOOAfterGetRowsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/PartExists", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PartExists(string CompanyID, string partNumber, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // The part number is sent as given; this proxy does no trimming or validation.
            object[] results = this.Invoke("PartExists", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn});
            // The context is in slot 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the existence flag from slot 0. A SOAP fault raises an exception instead of
            // returning false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PartExistsAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn) {
            // Delegates with null userState.
            this.PartExistsAsync(CompanyID, partNumber, callContextIn, null);
        }
        
        /// <remarks/>
        public void PartExistsAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn, object userState) {
            // Creates the PartExists callback once.
            if ((this.PartExistsOperationCompleted == null)) {
                this.PartExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartExistsOperationCompleted);
            }
            // Arguments match the blocking PartExists order.
            this.InvokeAsync("PartExists", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn}, this.PartExistsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PartExists.
        /// </summary>
        private void OnPartExistsOperationCompleted(object arg) {
            // Skips when there are no listeners.
            if ((this.PartExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises PartExistsCompleted with the wrapped reply.
                this.PartExistsCompleted(this, new PartExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/PartIsActive", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PartIsActive(string CompanyID, string partNumber, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Same request shape as PartExists: company, part number, context.
            object[] results = this.Invoke("PartIsActive", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn});
            // The context is read from index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the active flag from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PartIsActiveAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.PartIsActiveAsync(CompanyID, partNumber, callContextIn, null);
        }
        
        /// <remarks/>
        public void PartIsActiveAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn, object userState) {
            // Caches the PartIsActive completion delegate.
            if ((this.PartIsActiveOperationCompleted == null)) {
                this.PartIsActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartIsActiveOperationCompleted);
            }
            // The positional order matches the blocking PartIsActive call.
            this.InvokeAsync("PartIsActive", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn}, this.PartIsActiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PartIsActive.
        /// </summary>
        private void OnPartIsActiveOperationCompleted(object arg) {
            // No handler attached means the reply is ignored.
            if ((this.PartIsActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply for PartIsActiveCompleted.
                this.PartIsActiveCompleted(this, new PartIsActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/PartIsSalesKit", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PartIsSalesKit(string CompanyID, string partNumber, CallContextDataSetType callContextIn, out bool isSalesKit, out bool isPhantom, out CallContextDataSetType callContextOut) {
            // This reply has four slots: [0] the result, [1] isSalesKit, [2] isPhantom, [3] the
            // context.
            object[] results = this.Invoke("PartIsSalesKit", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn});
            // The two boolean outs are read in their declared order, so swapping the parameters
            // would swap their meanings.
            isSalesKit = ((bool)(results[1]));
            isPhantom = ((bool)(results[2]));
            // The context comes last at index 3, after both flags.
            callContextOut = ((CallContextDataSetType)(results[3]));
            // The method result is separate from isSalesKit, even though both are booleans.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PartIsSalesKitAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn) {
            // Forwards with null state.
            this.PartIsSalesKitAsync(CompanyID, partNumber, callContextIn, null);
        }
        
        /// <remarks/>
        public void PartIsSalesKitAsync(string CompanyID, string partNumber, CallContextDataSetType callContextIn, object userState) {
            // Creates the PartIsSalesKit callback on first use.
            if ((this.PartIsSalesKitOperationCompleted == null)) {
                this.PartIsSalesKitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartIsSalesKitOperationCompleted);
            }
            // Sends the same three arguments as the blocking form.
            this.InvokeAsync("PartIsSalesKit", new object[] {
                        CompanyID,
                        partNumber,
                        callContextIn}, this.PartIsSalesKitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PartIsSalesKit.
        /// </summary>
        private void OnPartIsSalesKitOperationCompleted(object arg) {
            // Nothing happens without a subscriber.
            if ((this.PartIsSalesKitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapped Results keep the four-slot layout described above.
                this.PartIsSalesKitCompleted(this, new PartIsSalesKitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/PreLinkGlbPart", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GlbPartDataSetType PreLinkGlbPart(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, out string vMessage, out CallContextDataSetType callContextOut) {
            // Sends the global part dataset and returns a dataset built from the reply, plus a
            // text message.
            object[] results = this.Invoke("PreLinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn});
            // Slot 1 is the message string. It may be null if the reply element is empty or
            // absent.
            vMessage = ((string)(results[1]));
            // The context follows the message at index 2.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // Returns the GlbPartDataSetType from slot 0.
            return ((GlbPartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void PreLinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.PreLinkGlbPartAsync(CompanyID, glbCompany, glbPartNum, ds, callContextIn, null);
        }
        
        /// <remarks/>
        public void PreLinkGlbPartAsync(string CompanyID, string glbCompany, string glbPartNum, GlbPartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the PreLinkGlbPart callback.
            if ((this.PreLinkGlbPartOperationCompleted == null)) {
                this.PreLinkGlbPartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreLinkGlbPartOperationCompleted);
            }
            // The five positional arguments match the blocking call.
            this.InvokeAsync("PreLinkGlbPart", new object[] {
                        CompanyID,
                        glbCompany,
                        glbPartNum,
                        ds,
                        callContextIn}, this.PreLinkGlbPartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PreLinkGlbPart.
        /// </summary>
        private void OnPreLinkGlbPartOperationCompleted(object arg) {
            // Skips when nothing listens.
            if ((this.PreLinkGlbPartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply, including the message, for PreLinkGlbPartCompleted.
                this.PreLinkGlbPartCompleted(this, new PreLinkGlbPartCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/PromptForPassword", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PromptForPassword(string CompanyID, CallContextDataSetType callContextIn, out bool opPromptForPassword, out CallContextDataSetType callContextOut) {
            // Only the company and context go out; the reply adds one boolean out value.
            object[] results = this.Invoke("PromptForPassword", new object[] {
                        CompanyID,
                        callContextIn});
            // Slot 1 holds opPromptForPassword. No XmlElement attribute is needed here because the
            // parameter name already matches the reply element name.
            opPromptForPassword = ((bool)(results[1]));
            // The context is at index 2.
            callContextOut = ((CallContextDataSetType)(results[2]));
            // Returns the slot 0 boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void PromptForPasswordAsync(string CompanyID, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.PromptForPasswordAsync(CompanyID, callContextIn, null);
        }
        
        /// <remarks/>
        public void PromptForPasswordAsync(string CompanyID, CallContextDataSetType callContextIn, object userState) {
            // Caches the PromptForPassword delegate.
            if ((this.PromptForPasswordOperationCompleted == null)) {
                this.PromptForPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPromptForPasswordOperationCompleted);
            }
            // Same arguments as the blocking form.
            this.InvokeAsync("PromptForPassword", new object[] {
                        CompanyID,
                        callContextIn}, this.PromptForPasswordOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for PromptForPassword.
        /// </summary>
        private void OnPromptForPasswordOperationCompleted(object arg) {
            // Returns when there are no handlers.
            if ((this.PromptForPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises PromptForPasswordCompleted with the wrapped reply.
                this.PromptForPasswordCompleted(this, new PromptForPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/RenamePartRev", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RenamePartRev(string CompanyID, string sourcePartNum, string sourcePartRevNum, string targetPartRevNum, string targetPartRevDescription, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the source part and revision together with the new revision number and
            // description, in that exact order.
            object[] results = this.Invoke("RenamePartRev", new object[] {
                        CompanyID,
                        sourcePartNum,
                        sourcePartRevNum,
                        targetPartRevNum,
                        targetPartRevDescription,
                        callContextIn});
            // The context is at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the boolean outcome from slot 0. A server fault throws instead.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RenamePartRevAsync(string CompanyID, string sourcePartNum, string sourcePartRevNum, string targetPartRevNum, string targetPartRevDescription, CallContextDataSetType callContextIn) {
            // Forwards all rename inputs with null state.
            this.RenamePartRevAsync(CompanyID, sourcePartNum, sourcePartRevNum, targetPartRevNum, targetPartRevDescription, callContextIn, null);
        }
        
        /// <remarks/>
        public void RenamePartRevAsync(string CompanyID, string sourcePartNum, string sourcePartRevNum, string targetPartRevNum, string targetPartRevDescription, CallContextDataSetType callContextIn, object userState) {
            // Creates the RenamePartRev callback once.
            if ((this.RenamePartRevOperationCompleted == null)) {
                this.RenamePartRevOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenamePartRevOperationCompleted);
            }
            // The six positional arguments match the blocking RenamePartRev order.
            this.InvokeAsync("RenamePartRev", new object[] {
                        CompanyID,
                        sourcePartNum,
                        sourcePartRevNum,
                        targetPartRevNum,
                        targetPartRevDescription,
                        callContextIn}, this.RenamePartRevOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for RenamePartRev.
        /// </summary>
        private void OnRenamePartRevOperationCompleted(object arg) {
            // No subscriber means no event.
            if ((this.RenamePartRevCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the reply for RenamePartRevCompleted.
                this.RenamePartRevCompleted(this, new RenamePartRevCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://epicor.com/webservices/SetMRPRecalcFlag", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType SetMRPRecalcFlag(string CompanyID, string partNum, string plant, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            // Sends the part number and plant, and receives a PartDataSetType built from the
            // reply.
            object[] results = this.Invoke("SetMRPRecalcFlag", new object[] {
                        CompanyID,
                        partNum,
                        plant,
                        callContextIn});
            // The context is at index 1.
            callContextOut = ((CallContextDataSetType)(results[1]));
            // Returns the dataset from slot 0.
            return ((PartDataSetType)(results[0]));
        }
        
        /// <remarks/>
        public void SetMRPRecalcFlagAsync(string CompanyID, string partNum, string plant, CallContextDataSetType callContextIn) {
            // Null userState overload.
            this.SetMRPRecalcFlagAsync(CompanyID, partNum, plant, callContextIn, null);
        }
        
        /// <remarks/>
        public void SetMRPRecalcFlagAsync(string CompanyID, string partNum, string plant, CallContextDataSetType callContextIn, object userState) {
            // Lazily creates the SetMRPRecalcFlag callback.
            if ((this.SetMRPRecalcFlagOperationCompleted == null)) {
                this.SetMRPRecalcFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMRPRecalcFlagOperationCompleted);
            }
            // The four arguments are in the same order as the blocking call.
            this.InvokeAsync("SetMRPRecalcFlag", new object[] {
                        CompanyID,
                        partNum,
                        plant,
                        callContextIn}, this.SetMRPRecalcFlagOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for SetMRPRecalcFlag.
        /// </summary>
        private void OnSetMRPRecalcFlagOperationCompleted(object arg) {
            // Returns when nothing is subscribed.
            if ((this.SetMRPRecalcFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SetMRPRecalcFlagCompleted with the wrapped results, error, cancel flag
                // and state.
                this.SetMRPRecalcFlagCompleted(this, new SetMRPRecalcFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
