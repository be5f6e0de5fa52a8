namespace Jalnotec.WIS.Sx.Sx60 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SxApiServiceSoap", Namespace="Infor.WS")]
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback OEFullOrderMntOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEFullOrderMntV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEFullOrderMntV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEFullOrderMntV4OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEFullOrderMntV5OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEFullOrderMntV6OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetAddonListOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetCreditHoldOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetEdiValidationMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetListofBatchOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetListOfOrdersOperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetListOfOrdersV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetListofOrdersV3OperationCompleted;
        
        private System.Threading.SendOrPostCallback OEGetListofOrdersV4OperationCompleted;
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMnt(string connectString, string userCode, OEFullOrderMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntResponse EndOEFullOrderMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntAsync(string connectString, string userCode, OEFullOrderMntRequest requestObject) {
            this.OEFullOrderMntAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntAsync(string connectString, string userCode, OEFullOrderMntRequest requestObject, object userState) {
            if ((this.OEFullOrderMntOperationCompleted == null)) {
                this.OEFullOrderMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntOperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMnt", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntOperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntOperationCompleted(object arg) {
            if ((this.OEFullOrderMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntCompleted(this, new OEFullOrderMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMntV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV2Response OEFullOrderMntV2(string connectString, string userCode, OEFullOrderMntV2Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEFullOrderMntV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV2(string connectString, string userCode, OEFullOrderMntV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV2Response EndOEFullOrderMntV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV2Async(string connectString, string userCode, OEFullOrderMntV2Request requestObject) {
            this.OEFullOrderMntV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV2Async(string connectString, string userCode, OEFullOrderMntV2Request requestObject, object userState) {
            if ((this.OEFullOrderMntV2OperationCompleted == null)) {
                this.OEFullOrderMntV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV2OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntV2OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV2OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV2Completed(this, new OEFullOrderMntV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMntV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV3Response OEFullOrderMntV3(string connectString, string userCode, OEFullOrderMntV3Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEFullOrderMntV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV3(string connectString, string userCode, OEFullOrderMntV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV3Response EndOEFullOrderMntV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV3Async(string connectString, string userCode, OEFullOrderMntV3Request requestObject) {
            this.OEFullOrderMntV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV3Async(string connectString, string userCode, OEFullOrderMntV3Request requestObject, object userState) {
            if ((this.OEFullOrderMntV3OperationCompleted == null)) {
                this.OEFullOrderMntV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV3OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntV3OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV3OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV3Completed(this, new OEFullOrderMntV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMntV4", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV4Response OEFullOrderMntV4(string connectString, string userCode, OEFullOrderMntV4Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEFullOrderMntV4Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV4(string connectString, string userCode, OEFullOrderMntV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV4Response EndOEFullOrderMntV4(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV4Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV4Async(string connectString, string userCode, OEFullOrderMntV4Request requestObject) {
            this.OEFullOrderMntV4Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV4Async(string connectString, string userCode, OEFullOrderMntV4Request requestObject, object userState) {
            if ((this.OEFullOrderMntV4OperationCompleted == null)) {
                this.OEFullOrderMntV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV4OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntV4OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV4OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV4Completed(this, new OEFullOrderMntV4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMntV5", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV5Response OEFullOrderMntV5(string connectString, string userCode, OEFullOrderMntV5Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEFullOrderMntV5Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV5(string connectString, string userCode, OEFullOrderMntV5Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV5Response EndOEFullOrderMntV5(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV5Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV5Async(string connectString, string userCode, OEFullOrderMntV5Request requestObject) {
            this.OEFullOrderMntV5Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV5Async(string connectString, string userCode, OEFullOrderMntV5Request requestObject, object userState) {
            if ((this.OEFullOrderMntV5OperationCompleted == null)) {
                this.OEFullOrderMntV5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV5OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV5", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntV5OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV5OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV5Completed(this, new OEFullOrderMntV5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEFullOrderMntV6", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEFullOrderMntV6Response OEFullOrderMntV6(string connectString, string userCode, OEFullOrderMntV6Request requestObject) {
            object[] results = this.Invoke("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEFullOrderMntV6Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEFullOrderMntV6(string connectString, string userCode, OEFullOrderMntV6Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEFullOrderMntV6Response EndOEFullOrderMntV6(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEFullOrderMntV6Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEFullOrderMntV6Async(string connectString, string userCode, OEFullOrderMntV6Request requestObject) {
            this.OEFullOrderMntV6Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEFullOrderMntV6Async(string connectString, string userCode, OEFullOrderMntV6Request requestObject, object userState) {
            if ((this.OEFullOrderMntV6OperationCompleted == null)) {
                this.OEFullOrderMntV6OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEFullOrderMntV6OperationCompleted);
            }
            this.InvokeAsync("OEFullOrderMntV6", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEFullOrderMntV6OperationCompleted, userState);
        }
        
        private void OnOEFullOrderMntV6OperationCompleted(object arg) {
            if ((this.OEFullOrderMntV6Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEFullOrderMntV6Completed(this, new OEFullOrderMntV6CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetAddonList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetAddonListResponse OEGetAddonList(string connectString, string userCode, OEGetAddonListRequest requestObject) {
            object[] results = this.Invoke("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetAddonListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetAddonList(string connectString, string userCode, OEGetAddonListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetAddonListResponse EndOEGetAddonList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetAddonListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetAddonListAsync(string connectString, string userCode, OEGetAddonListRequest requestObject) {
            this.OEGetAddonListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetAddonListAsync(string connectString, string userCode, OEGetAddonListRequest requestObject, object userState) {
            if ((this.OEGetAddonListOperationCompleted == null)) {
                this.OEGetAddonListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetAddonListOperationCompleted);
            }
            this.InvokeAsync("OEGetAddonList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetAddonListOperationCompleted, userState);
        }
        
        private void OnOEGetAddonListOperationCompleted(object arg) {
            if ((this.OEGetAddonListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetAddonListCompleted(this, new OEGetAddonListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetCreditHoldOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetCreditHoldOrdersResponse OEGetCreditHoldOrders(string connectString, string userCode, OEGetCreditHoldOrdersRequest requestObject) {
            object[] results = this.Invoke("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetCreditHoldOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetCreditHoldOrders(string connectString, string userCode, OEGetCreditHoldOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetCreditHoldOrdersResponse EndOEGetCreditHoldOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetCreditHoldOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetCreditHoldOrdersAsync(string connectString, string userCode, OEGetCreditHoldOrdersRequest requestObject) {
            this.OEGetCreditHoldOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetCreditHoldOrdersAsync(string connectString, string userCode, OEGetCreditHoldOrdersRequest requestObject, object userState) {
            if ((this.OEGetCreditHoldOrdersOperationCompleted == null)) {
                this.OEGetCreditHoldOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetCreditHoldOrdersOperationCompleted);
            }
            this.InvokeAsync("OEGetCreditHoldOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetCreditHoldOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetCreditHoldOrdersOperationCompleted(object arg) {
            if ((this.OEGetCreditHoldOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetCreditHoldOrdersCompleted(this, new OEGetCreditHoldOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetEdiValidationMessages", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetEdiValidationMessagesResponse OEGetEdiValidationMessages(string connectString, string userCode, OEGetEdiValidationMessagesRequest requestObject) {
            object[] results = this.Invoke("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetEdiValidationMessagesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetEdiValidationMessages(string connectString, string userCode, OEGetEdiValidationMessagesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetEdiValidationMessagesResponse EndOEGetEdiValidationMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetEdiValidationMessagesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetEdiValidationMessagesAsync(string connectString, string userCode, OEGetEdiValidationMessagesRequest requestObject) {
            this.OEGetEdiValidationMessagesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetEdiValidationMessagesAsync(string connectString, string userCode, OEGetEdiValidationMessagesRequest requestObject, object userState) {
            if ((this.OEGetEdiValidationMessagesOperationCompleted == null)) {
                this.OEGetEdiValidationMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetEdiValidationMessagesOperationCompleted);
            }
            this.InvokeAsync("OEGetEdiValidationMessages", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetEdiValidationMessagesOperationCompleted, userState);
        }
        
        private void OnOEGetEdiValidationMessagesOperationCompleted(object arg) {
            if ((this.OEGetEdiValidationMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetEdiValidationMessagesCompleted(this, new OEGetEdiValidationMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetListofBatchOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofBatchOrdersResponse OEGetListofBatchOrders(string connectString, string userCode, OEGetListofBatchOrdersRequest requestObject) {
            object[] results = this.Invoke("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetListofBatchOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListofBatchOrders(string connectString, string userCode, OEGetListofBatchOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListofBatchOrdersResponse EndOEGetListofBatchOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofBatchOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListofBatchOrdersAsync(string connectString, string userCode, OEGetListofBatchOrdersRequest requestObject) {
            this.OEGetListofBatchOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListofBatchOrdersAsync(string connectString, string userCode, OEGetListofBatchOrdersRequest requestObject, object userState) {
            if ((this.OEGetListofBatchOrdersOperationCompleted == null)) {
                this.OEGetListofBatchOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofBatchOrdersOperationCompleted);
            }
            this.InvokeAsync("OEGetListofBatchOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetListofBatchOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetListofBatchOrdersOperationCompleted(object arg) {
            if ((this.OEGetListofBatchOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListofBatchOrdersCompleted(this, new OEGetListofBatchOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetListOfOrders", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListOfOrdersResponse OEGetListOfOrders(string connectString, string userCode, OEGetListOfOrdersRequest requestObject) {
            object[] results = this.Invoke("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetListOfOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListOfOrders(string connectString, string userCode, OEGetListOfOrdersRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListOfOrdersResponse EndOEGetListOfOrders(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListOfOrdersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersAsync(string connectString, string userCode, OEGetListOfOrdersRequest requestObject) {
            this.OEGetListOfOrdersAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersAsync(string connectString, string userCode, OEGetListOfOrdersRequest requestObject, object userState) {
            if ((this.OEGetListOfOrdersOperationCompleted == null)) {
                this.OEGetListOfOrdersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListOfOrdersOperationCompleted);
            }
            this.InvokeAsync("OEGetListOfOrders", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetListOfOrdersOperationCompleted, userState);
        }
        
        private void OnOEGetListOfOrdersOperationCompleted(object arg) {
            if ((this.OEGetListOfOrdersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListOfOrdersCompleted(this, new OEGetListOfOrdersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetListOfOrdersV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListOfOrdersV2Response OEGetListOfOrdersV2(string connectString, string userCode, OEGetListOfOrdersV2Request requestObject) {
            object[] results = this.Invoke("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetListOfOrdersV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListOfOrdersV2(string connectString, string userCode, OEGetListOfOrdersV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListOfOrdersV2Response EndOEGetListOfOrdersV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListOfOrdersV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersV2Async(string connectString, string userCode, OEGetListOfOrdersV2Request requestObject) {
            this.OEGetListOfOrdersV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListOfOrdersV2Async(string connectString, string userCode, OEGetListOfOrdersV2Request requestObject, object userState) {
            if ((this.OEGetListOfOrdersV2OperationCompleted == null)) {
                this.OEGetListOfOrdersV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListOfOrdersV2OperationCompleted);
            }
            this.InvokeAsync("OEGetListOfOrdersV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetListOfOrdersV2OperationCompleted, userState);
        }
        
        private void OnOEGetListOfOrdersV2OperationCompleted(object arg) {
            if ((this.OEGetListOfOrdersV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListOfOrdersV2Completed(this, new OEGetListOfOrdersV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetListofOrdersV3", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofOrdersV3Response OEGetListofOrdersV3(string connectString, string userCode, OEGetListofOrdersV3Request requestObject) {
            object[] results = this.Invoke("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetListofOrdersV3Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListofOrdersV3(string connectString, string userCode, OEGetListofOrdersV3Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListofOrdersV3Response EndOEGetListofOrdersV3(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofOrdersV3Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListofOrdersV3Async(string connectString, string userCode, OEGetListofOrdersV3Request requestObject) {
            this.OEGetListofOrdersV3Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListofOrdersV3Async(string connectString, string userCode, OEGetListofOrdersV3Request requestObject, object userState) {
            if ((this.OEGetListofOrdersV3OperationCompleted == null)) {
                this.OEGetListofOrdersV3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofOrdersV3OperationCompleted);
            }
            this.InvokeAsync("OEGetListofOrdersV3", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetListofOrdersV3OperationCompleted, userState);
        }
        
        private void OnOEGetListofOrdersV3OperationCompleted(object arg) {
            if ((this.OEGetListofOrdersV3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OEGetListofOrdersV3Completed(this, new OEGetListofOrdersV3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/OEGetListofOrdersV4", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public OEGetListofOrdersV4Response OEGetListofOrdersV4(string connectString, string userCode, OEGetListofOrdersV4Request requestObject) {
            object[] results = this.Invoke("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((OEGetListofOrdersV4Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOEGetListofOrdersV4(string connectString, string userCode, OEGetListofOrdersV4Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public OEGetListofOrdersV4Response EndOEGetListofOrdersV4(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((OEGetListofOrdersV4Response)(results[0]));
        }
        
        /// <remarks/>
        public void OEGetListofOrdersV4Async(string connectString, string userCode, OEGetListofOrdersV4Request requestObject) {
            this.OEGetListofOrdersV4Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void OEGetListofOrdersV4Async(string connectString, string userCode, OEGetListofOrdersV4Request requestObject, object userState) {
            if ((this.OEGetListofOrdersV4OperationCompleted == null)) {
                this.OEGetListofOrdersV4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnOEGetListofOrdersV4OperationCompleted);
            }
            this.InvokeAsync("OEGetListofOrdersV4", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.OEGetListofOrdersV4OperationCompleted, userState);
        }
    }
}
