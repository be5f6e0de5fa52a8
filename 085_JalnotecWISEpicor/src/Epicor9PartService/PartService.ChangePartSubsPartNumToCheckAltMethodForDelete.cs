namespace Jalnotec.WIS.Epicor.Epicor9PartService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PartServiceSoap", Namespace="http://epicor.com/webservices/")]
    public partial class PartService : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private void OnChangePartSNMaskPrefixSuffixOperationCompleted(object arg) {
            if ((this.ChangePartSNMaskPrefixSuffixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartSNMaskPrefixSuffixCompleted(this, new ChangePartSNMaskPrefixSuffixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
         
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartSubsPartNum", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartSubsPartNum(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartSubsPartNum", new object[] {
                        CompanyID,
                        proposedPartNum,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartSubsPartNumAsync(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartSubsPartNumAsync(CompanyID, proposedPartNum, ds, callContextIn, null);
        }
        
        public void ChangePartSubsPartNumAsync(string CompanyID, string proposedPartNum, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartSubsPartNumOperationCompleted == null)) {
                this.ChangePartSubsPartNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartSubsPartNumOperationCompleted);
            }
            this.InvokeAsync("ChangePartSubsPartNum", new object[] {
                        CompanyID,
                        proposedPartNum,
                        ds,
                        callContextIn}, this.ChangePartSubsPartNumOperationCompleted, userState);
        }
        
        private void OnChangePartSubsPartNumOperationCompleted(object arg) {
            if ((this.ChangePartSubsPartNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartSubsPartNumCompleted(this, new ChangePartSubsPartNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartTrackDimension", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartTrackDimension(string CompanyID, bool trackDimension, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartTrackDimension", new object[] {
                        CompanyID,
                        trackDimension,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartTrackDimensionAsync(string CompanyID, bool trackDimension, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartTrackDimensionAsync(CompanyID, trackDimension, ds, callContextIn, null);
        }
        
        public void ChangePartTrackDimensionAsync(string CompanyID, bool trackDimension, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartTrackDimensionOperationCompleted == null)) {
                this.ChangePartTrackDimensionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartTrackDimensionOperationCompleted);
            }
            this.InvokeAsync("ChangePartTrackDimension", new object[] {
                        CompanyID,
                        trackDimension,
                        ds,
                        callContextIn}, this.ChangePartTrackDimensionOperationCompleted, userState);
        }
        
        private void OnChangePartTrackDimensionOperationCompleted(object arg) {
            if ((this.ChangePartTrackDimensionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartTrackDimensionCompleted(this, new ChangePartTrackDimensionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartTrackLots", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartTrackLots(string CompanyID, bool trackLots, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartTrackLots", new object[] {
                        CompanyID,
                        trackLots,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartTrackLotsAsync(string CompanyID, bool trackLots, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartTrackLotsAsync(CompanyID, trackLots, ds, callContextIn, null);
        }
        
        public void ChangePartTrackLotsAsync(string CompanyID, bool trackLots, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartTrackLotsOperationCompleted == null)) {
                this.ChangePartTrackLotsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartTrackLotsOperationCompleted);
            }
            this.InvokeAsync("ChangePartTrackLots", new object[] {
                        CompanyID,
                        trackLots,
                        ds,
                        callContextIn}, this.ChangePartTrackLotsOperationCompleted, userState);
        }
        
        private void OnChangePartTrackLotsOperationCompleted(object arg) {
            if ((this.ChangePartTrackLotsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartTrackLotsCompleted(this, new ChangePartTrackLotsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartTrackSerialNum", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartTrackSerialNum(string CompanyID, bool trackSerialNum, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartTrackSerialNum", new object[] {
                        CompanyID,
                        trackSerialNum,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartTrackSerialNumAsync(string CompanyID, bool trackSerialNum, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartTrackSerialNumAsync(CompanyID, trackSerialNum, ds, callContextIn, null);
        }
        
        public void ChangePartTrackSerialNumAsync(string CompanyID, bool trackSerialNum, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartTrackSerialNumOperationCompleted == null)) {
                this.ChangePartTrackSerialNumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartTrackSerialNumOperationCompleted);
            }
            this.InvokeAsync("ChangePartTrackSerialNum", new object[] {
                        CompanyID,
                        trackSerialNum,
                        ds,
                        callContextIn}, this.ChangePartTrackSerialNumOperationCompleted, userState);
        }
        
        private void OnChangePartTrackSerialNumOperationCompleted(object arg) {
            if ((this.ChangePartTrackSerialNumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartTrackSerialNumCompleted(this, new ChangePartTrackSerialNumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartTypeCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartTypeCode(string CompanyID, string typeCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartTypeCode", new object[] {
                        CompanyID,
                        typeCode,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartTypeCodeAsync(string CompanyID, string typeCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartTypeCodeAsync(CompanyID, typeCode, ds, callContextIn, null);
        }
        
        public void ChangePartTypeCodeAsync(string CompanyID, string typeCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartTypeCodeOperationCompleted == null)) {
                this.ChangePartTypeCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartTypeCodeOperationCompleted);
            }
            this.InvokeAsync("ChangePartTypeCode", new object[] {
                        CompanyID,
                        typeCode,
                        ds,
                        callContextIn}, this.ChangePartTypeCodeOperationCompleted, userState);
        }
        
        private void OnChangePartTypeCodeOperationCompleted(object arg) {
            if ((this.ChangePartTypeCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartTypeCodeCompleted(this, new ChangePartTypeCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartUOMConvOverride", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartUOMConvOverride(string CompanyID, bool ipConvOverrride, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartUOMConvOverride", new object[] {
                        CompanyID,
                        ipConvOverrride,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartUOMConvOverrideAsync(string CompanyID, bool ipConvOverrride, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartUOMConvOverrideAsync(CompanyID, ipConvOverrride, ds, callContextIn, null);
        }
        
        public void ChangePartUOMConvOverrideAsync(string CompanyID, bool ipConvOverrride, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartUOMConvOverrideOperationCompleted == null)) {
                this.ChangePartUOMConvOverrideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartUOMConvOverrideOperationCompleted);
            }
            this.InvokeAsync("ChangePartUOMConvOverride", new object[] {
                        CompanyID,
                        ipConvOverrride,
                        ds,
                        callContextIn}, this.ChangePartUOMConvOverrideOperationCompleted, userState);
        }
        
        private void OnChangePartUOMConvOverrideOperationCompleted(object arg) {
            if ((this.ChangePartUOMConvOverrideCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartUOMConvOverrideCompleted(this, new ChangePartUOMConvOverrideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePartWhseKBCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePartWhseKBCode(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePartWhseKBCode", new object[] {
                        CompanyID,
                        newKBCode,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePartWhseKBCodeAsync(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePartWhseKBCodeAsync(CompanyID, newKBCode, ds, callContextIn, null);
        }
        
        public void ChangePartWhseKBCodeAsync(string CompanyID, string newKBCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePartWhseKBCodeOperationCompleted == null)) {
                this.ChangePartWhseKBCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePartWhseKBCodeOperationCompleted);
            }
            this.InvokeAsync("ChangePartWhseKBCode", new object[] {
                        CompanyID,
                        newKBCode,
                        ds,
                        callContextIn}, this.ChangePartWhseKBCodeOperationCompleted, userState);
        }
        
        private void OnChangePartWhseKBCodeOperationCompleted(object arg) {
            if ((this.ChangePartWhseKBCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePartWhseKBCodeCompleted(this, new ChangePartWhseKBCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePlantSNBaseDataType", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePlantSNBaseDataType(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePlantSNBaseDataType", new object[] {
                        CompanyID,
                        ipSNBaseDataType,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePlantSNBaseDataTypeAsync(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePlantSNBaseDataTypeAsync(CompanyID, ipSNBaseDataType, ds, callContextIn, null);
        }
        
        public void ChangePlantSNBaseDataTypeAsync(string CompanyID, string ipSNBaseDataType, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePlantSNBaseDataTypeOperationCompleted == null)) {
                this.ChangePlantSNBaseDataTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePlantSNBaseDataTypeOperationCompleted);
            }
            this.InvokeAsync("ChangePlantSNBaseDataType", new object[] {
                        CompanyID,
                        ipSNBaseDataType,
                        ds,
                        callContextIn}, this.ChangePlantSNBaseDataTypeOperationCompleted, userState);
        }
        
        private void OnChangePlantSNBaseDataTypeOperationCompleted(object arg) {
            if ((this.ChangePlantSNBaseDataTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePlantSNBaseDataTypeCompleted(this, new ChangePlantSNBaseDataTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangePlantSNMaskPrefixSuffix", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangePlantSNMaskPrefixSuffix(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangePlantSNMaskPrefixSuffix", new object[] {
                        CompanyID,
                        ipSNMaskPrefix,
                        ipSNMaskSuffix,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangePlantSNMaskPrefixSuffixAsync(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangePlantSNMaskPrefixSuffixAsync(CompanyID, ipSNMaskPrefix, ipSNMaskSuffix, ds, callContextIn, null);
        }
        
        public void ChangePlantSNMaskPrefixSuffixAsync(string CompanyID, string ipSNMaskPrefix, string ipSNMaskSuffix, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangePlantSNMaskPrefixSuffixOperationCompleted == null)) {
                this.ChangePlantSNMaskPrefixSuffixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangePlantSNMaskPrefixSuffixOperationCompleted);
            }
            this.InvokeAsync("ChangePlantSNMaskPrefixSuffix", new object[] {
                        CompanyID,
                        ipSNMaskPrefix,
                        ipSNMaskSuffix,
                        ds,
                        callContextIn}, this.ChangePlantSNMaskPrefixSuffixOperationCompleted, userState);
        }
        
        private void OnChangePlantSNMaskPrefixSuffixOperationCompleted(object arg) {
            if ((this.ChangePlantSNMaskPrefixSuffixCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangePlantSNMaskPrefixSuffixCompleted(this, new ChangePlantSNMaskPrefixSuffixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeQtyBearing", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangeQtyBearing(string CompanyID, bool newQtyBearing, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangeQtyBearing", new object[] {
                        CompanyID,
                        newQtyBearing,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangeQtyBearingAsync(string CompanyID, bool newQtyBearing, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangeQtyBearingAsync(CompanyID, newQtyBearing, ds, callContextIn, null);
        }
        
        public void ChangeQtyBearingAsync(string CompanyID, bool newQtyBearing, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangeQtyBearingOperationCompleted == null)) {
                this.ChangeQtyBearingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeQtyBearingOperationCompleted);
            }
            this.InvokeAsync("ChangeQtyBearing", new object[] {
                        CompanyID,
                        newQtyBearing,
                        ds,
                        callContextIn}, this.ChangeQtyBearingOperationCompleted, userState);
        }
        
        private void OnChangeQtyBearingOperationCompleted(object arg) {
            if ((this.ChangeQtyBearingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeQtyBearingCompleted(this, new ChangeQtyBearingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeSNMask", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangeSNMask(string CompanyID, string ipSNMask, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangeSNMask", new object[] {
                        CompanyID,
                        ipSNMask,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangeSNMaskAsync(string CompanyID, string ipSNMask, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangeSNMaskAsync(CompanyID, ipSNMask, ds, callContextIn, null);
        }
        
        public void ChangeSNMaskAsync(string CompanyID, string ipSNMask, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangeSNMaskOperationCompleted == null)) {
                this.ChangeSNMaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeSNMaskOperationCompleted);
            }
            this.InvokeAsync("ChangeSNMask", new object[] {
                        CompanyID,
                        ipSNMask,
                        ds,
                        callContextIn}, this.ChangeSNMaskOperationCompleted, userState);
        }
        
        private void OnChangeSNMaskOperationCompleted(object arg) {
            if ((this.ChangeSNMaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeSNMaskCompleted(this, new ChangeSNMaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeUOMClassID", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangeUOMClassID(string CompanyID, string uomClassID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangeUOMClassID", new object[] {
                        CompanyID,
                        uomClassID,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangeUOMClassIDAsync(string CompanyID, string uomClassID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangeUOMClassIDAsync(CompanyID, uomClassID, ds, callContextIn, null);
        }
        
        public void ChangeUOMClassIDAsync(string CompanyID, string uomClassID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangeUOMClassIDOperationCompleted == null)) {
                this.ChangeUOMClassIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeUOMClassIDOperationCompleted);
            }
            this.InvokeAsync("ChangeUOMClassID", new object[] {
                        CompanyID,
                        uomClassID,
                        ds,
                        callContextIn}, this.ChangeUOMClassIDOperationCompleted, userState);
        }
        
        private void OnChangeUOMClassIDOperationCompleted(object arg) {
            if ((this.ChangeUOMClassIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeUOMClassIDCompleted(this, new ChangeUOMClassIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChangeUOMCode", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChangeUOMCode(string CompanyID, string uomCode, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChangeUOMCode", new object[] {
                        CompanyID,
                        uomCode,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChangeUOMCodeAsync(string CompanyID, string uomCode, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChangeUOMCodeAsync(CompanyID, uomCode, ds, callContextIn, null);
        }
        
        public void ChangeUOMCodeAsync(string CompanyID, string uomCode, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChangeUOMCodeOperationCompleted == null)) {
                this.ChangeUOMCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeUOMCodeOperationCompleted);
            }
            this.InvokeAsync("ChangeUOMCode", new object[] {
                        CompanyID,
                        uomCode,
                        ds,
                        callContextIn}, this.ChangeUOMCodeOperationCompleted, userState);
        }
        
        private void OnChangeUOMCodeOperationCompleted(object arg) {
            if ((this.ChangeUOMCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeUOMCodeCompleted(this, new ChangeUOMCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/ChanginPartRestrictSubs", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PartDataSetType ChanginPartRestrictSubs(string CompanyID, string pSubstanceID, PartDataSetType ds, CallContextDataSetType callContextIn, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("ChanginPartRestrictSubs", new object[] {
                        CompanyID,
                        pSubstanceID,
                        ds,
                        callContextIn});
            callContextOut = ((CallContextDataSetType)(results[1]));
            return ((PartDataSetType)(results[0]));
        }
        
        public void ChanginPartRestrictSubsAsync(string CompanyID, string pSubstanceID, PartDataSetType ds, CallContextDataSetType callContextIn) {
            this.ChanginPartRestrictSubsAsync(CompanyID, pSubstanceID, ds, callContextIn, null);
        }
        
        public void ChanginPartRestrictSubsAsync(string CompanyID, string pSubstanceID, PartDataSetType ds, CallContextDataSetType callContextIn, object userState) {
            if ((this.ChanginPartRestrictSubsOperationCompleted == null)) {
                this.ChanginPartRestrictSubsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChanginPartRestrictSubsOperationCompleted);
            }
            this.InvokeAsync("ChanginPartRestrictSubs", new object[] {
                        CompanyID,
                        pSubstanceID,
                        ds,
                        callContextIn}, this.ChanginPartRestrictSubsOperationCompleted, userState);
        }
        
        private void OnChanginPartRestrictSubsOperationCompleted(object arg) {
            if ((this.ChanginPartRestrictSubsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChanginPartRestrictSubsCompleted(this, new ChanginPartRestrictSubsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://epicor.com/webservices/CheckAltMethodForDelete", RequestNamespace="http://epicor.com/webservices/", ResponseNamespace="http://epicor.com/webservices/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckAltMethodForDelete(string CompanyID, string ipPartNum, string ipRevisionNum, string ipAltMethod, CallContextDataSetType callContextIn, out string opMessage, out CallContextDataSetType callContextOut) {
            object[] results = this.Invoke("CheckAltMethodForDelete", new object[] {
                        CompanyID,
                        ipPartNum,
                        ipRevisionNum,
                        ipAltMethod,
                        callContextIn});
            opMessage = ((string)(results[1]));
            callContextOut = ((CallContextDataSetType)(results[2]));
            return ((bool)(results[0]));
        }
    }
}
