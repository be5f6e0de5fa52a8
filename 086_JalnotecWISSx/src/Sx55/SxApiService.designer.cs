namespace Jalnotec.WIS.Sx.Sx55 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CAMGetContactListResponse EndCAMGetContactList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CAMGetContactListResponse)(results[0]));
        }
        
        public void CAMGetContactListAsync(string connectString, string userCode, string password, CAMGetContactListRequest requestObject) {
            this.CAMGetContactListAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CAMGetContactListAsync(string connectString, string userCode, string password, CAMGetContactListRequest requestObject, object userState) {
            if ((this.CAMGetContactListOperationCompleted == null)) {
                this.CAMGetContactListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCAMGetContactListOperationCompleted);
            }
            this.InvokeAsync("CAMGetContactList", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CAMGetContactListOperationCompleted, userState);
        }
        
        private void OnCAMGetContactListOperationCompleted(object arg) {
            if ((this.CAMGetContactListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CAMGetContactListCompleted(this, new CAMGetContactListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CMPromoteProspectToCustomer", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CMPromoteProspectToCustomerResponse CMPromoteProspectToCustomer(string connectString, string userCode, string password, CMPromoteProspectToCustomerRequest requestObject) {
            object[] results = this.Invoke("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CMPromoteProspectToCustomerResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCMPromoteProspectToCustomer(string connectString, string userCode, string password, CMPromoteProspectToCustomerRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CMPromoteProspectToCustomerResponse EndCMPromoteProspectToCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CMPromoteProspectToCustomerResponse)(results[0]));
        }
        
        public void CMPromoteProspectToCustomerAsync(string connectString, string userCode, string password, CMPromoteProspectToCustomerRequest requestObject) {
            this.CMPromoteProspectToCustomerAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CMPromoteProspectToCustomerAsync(string connectString, string userCode, string password, CMPromoteProspectToCustomerRequest requestObject, object userState) {
            if ((this.CMPromoteProspectToCustomerOperationCompleted == null)) {
                this.CMPromoteProspectToCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCMPromoteProspectToCustomerOperationCompleted);
            }
            this.InvokeAsync("CMPromoteProspectToCustomer", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CMPromoteProspectToCustomerOperationCompleted, userState);
        }
        
        private void OnCMPromoteProspectToCustomerOperationCompleted(object arg) {
            if ((this.CMPromoteProspectToCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CMPromoteProspectToCustomerCompleted(this, new CMPromoteProspectToCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CMProspectMnt", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CMProspectMntResponse CMProspectMnt(string connectString, string userCode, string password, CMProspectMntRequest requestObject) {
            object[] results = this.Invoke("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CMProspectMntResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCMProspectMnt(string connectString, string userCode, string password, CMProspectMntRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CMProspectMntResponse EndCMProspectMnt(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CMProspectMntResponse)(results[0]));
        }
        
        public void CMProspectMntAsync(string connectString, string userCode, string password, CMProspectMntRequest requestObject) {
            this.CMProspectMntAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CMProspectMntAsync(string connectString, string userCode, string password, CMProspectMntRequest requestObject, object userState) {
            if ((this.CMProspectMntOperationCompleted == null)) {
                this.CMProspectMntOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCMProspectMntOperationCompleted);
            }
            this.InvokeAsync("CMProspectMnt", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CMProspectMntOperationCompleted, userState);
        }
        
        private void OnCMProspectMntOperationCompleted(object arg) {
            if ((this.CMProspectMntCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CMProspectMntCompleted(this, new CMProspectMntCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CORGetContext", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORGetContextResponse CORGetContext(string connectString, string userCode, string password, CORGetContextRequest requestObject) {
            object[] results = this.Invoke("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CORGetContextResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCORGetContext(string connectString, string userCode, string password, CORGetContextRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CORGetContextResponse EndCORGetContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORGetContextResponse)(results[0]));
        }
        
        public void CORGetContextAsync(string connectString, string userCode, string password, CORGetContextRequest requestObject) {
            this.CORGetContextAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CORGetContextAsync(string connectString, string userCode, string password, CORGetContextRequest requestObject, object userState) {
            if ((this.CORGetContextOperationCompleted == null)) {
                this.CORGetContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORGetContextOperationCompleted);
            }
            this.InvokeAsync("CORGetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CORGetContextOperationCompleted, userState);
        }
        
        private void OnCORGetContextOperationCompleted(object arg) {
            if ((this.CORGetContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORGetContextCompleted(this, new CORGetContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CORSetContext", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORSetContextResponse CORSetContext(string connectString, string userCode, string password, CORSetContextRequest requestObject) {
            object[] results = this.Invoke("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CORSetContextResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCORSetContext(string connectString, string userCode, string password, CORSetContextRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CORSetContextResponse EndCORSetContext(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORSetContextResponse)(results[0]));
        }
        
        public void CORSetContextAsync(string connectString, string userCode, string password, CORSetContextRequest requestObject) {
            this.CORSetContextAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CORSetContextAsync(string connectString, string userCode, string password, CORSetContextRequest requestObject, object userState) {
            if ((this.CORSetContextOperationCompleted == null)) {
                this.CORSetContextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORSetContextOperationCompleted);
            }
            this.InvokeAsync("CORSetContext", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CORSetContextOperationCompleted, userState);
        }
        
        private void OnCORSetContextOperationCompleted(object arg) {
            if ((this.CORSetContextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORSetContextCompleted(this, new CORSetContextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CORSetContextV2", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CORSetContextV2Response CORSetContextV2(string connectString, string userCode, string password, CORSetContextV2Request requestObject) {
            object[] results = this.Invoke("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CORSetContextV2Response)(results[0]));
        }
        
        public System.IAsyncResult BeginCORSetContextV2(string connectString, string userCode, string password, CORSetContextV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CORSetContextV2Response EndCORSetContextV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CORSetContextV2Response)(results[0]));
        }
        
        public void CORSetContextV2Async(string connectString, string userCode, string password, CORSetContextV2Request requestObject) {
            this.CORSetContextV2Async(connectString, userCode, password, requestObject, null);
        }
        
        public void CORSetContextV2Async(string connectString, string userCode, string password, CORSetContextV2Request requestObject, object userState) {
            if ((this.CORSetContextV2OperationCompleted == null)) {
                this.CORSetContextV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnCORSetContextV2OperationCompleted);
            }
            this.InvokeAsync("CORSetContextV2", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CORSetContextV2OperationCompleted, userState);
        }
        
        private void OnCORSetContextV2OperationCompleted(object arg) {
            if ((this.CORSetContextV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CORSetContextV2Completed(this, new CORSetContextV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CRMGetInitialSyncData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetInitialSyncDataResponse CRMGetInitialSyncData(string connectString, string userCode, string password, CRMGetInitialSyncDataRequest requestObject) {
            object[] results = this.Invoke("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CRMGetInitialSyncDataResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCRMGetInitialSyncData(string connectString, string userCode, string password, CRMGetInitialSyncDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CRMGetInitialSyncDataResponse EndCRMGetInitialSyncData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetInitialSyncDataResponse)(results[0]));
        }
        
        public void CRMGetInitialSyncDataAsync(string connectString, string userCode, string password, CRMGetInitialSyncDataRequest requestObject) {
            this.CRMGetInitialSyncDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CRMGetInitialSyncDataAsync(string connectString, string userCode, string password, CRMGetInitialSyncDataRequest requestObject, object userState) {
            if ((this.CRMGetInitialSyncDataOperationCompleted == null)) {
                this.CRMGetInitialSyncDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetInitialSyncDataOperationCompleted);
            }
            this.InvokeAsync("CRMGetInitialSyncData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CRMGetInitialSyncDataOperationCompleted, userState);
        }
        
        private void OnCRMGetInitialSyncDataOperationCompleted(object arg) {
            if ((this.CRMGetInitialSyncDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetInitialSyncDataCompleted(this, new CRMGetInitialSyncDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CRMGetMainUpdates", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetMainUpdatesResponse CRMGetMainUpdates(string connectString, string userCode, string password, CRMGetMainUpdatesRequest requestObject) {
            object[] results = this.Invoke("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CRMGetMainUpdatesResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCRMGetMainUpdates(string connectString, string userCode, string password, CRMGetMainUpdatesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CRMGetMainUpdatesResponse EndCRMGetMainUpdates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetMainUpdatesResponse)(results[0]));
        }
        
        public void CRMGetMainUpdatesAsync(string connectString, string userCode, string password, CRMGetMainUpdatesRequest requestObject) {
            this.CRMGetMainUpdatesAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CRMGetMainUpdatesAsync(string connectString, string userCode, string password, CRMGetMainUpdatesRequest requestObject, object userState) {
            if ((this.CRMGetMainUpdatesOperationCompleted == null)) {
                this.CRMGetMainUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetMainUpdatesOperationCompleted);
            }
            this.InvokeAsync("CRMGetMainUpdates", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CRMGetMainUpdatesOperationCompleted, userState);
        }
        
        private void OnCRMGetMainUpdatesOperationCompleted(object arg) {
            if ((this.CRMGetMainUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetMainUpdatesCompleted(this, new CRMGetMainUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CRMGetRecordDeletions", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetRecordDeletionsResponse CRMGetRecordDeletions(string connectString, string userCode, string password, CRMGetRecordDeletionsRequest requestObject) {
            object[] results = this.Invoke("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CRMGetRecordDeletionsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCRMGetRecordDeletions(string connectString, string userCode, string password, CRMGetRecordDeletionsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CRMGetRecordDeletionsResponse EndCRMGetRecordDeletions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetRecordDeletionsResponse)(results[0]));
        }
        
        public void CRMGetRecordDeletionsAsync(string connectString, string userCode, string password, CRMGetRecordDeletionsRequest requestObject) {
            this.CRMGetRecordDeletionsAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CRMGetRecordDeletionsAsync(string connectString, string userCode, string password, CRMGetRecordDeletionsRequest requestObject, object userState) {
            if ((this.CRMGetRecordDeletionsOperationCompleted == null)) {
                this.CRMGetRecordDeletionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetRecordDeletionsOperationCompleted);
            }
            this.InvokeAsync("CRMGetRecordDeletions", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CRMGetRecordDeletionsOperationCompleted, userState);
        }
        
        private void OnCRMGetRecordDeletionsOperationCompleted(object arg) {
            if ((this.CRMGetRecordDeletionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetRecordDeletionsCompleted(this, new CRMGetRecordDeletionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CRMGetRecordRenames", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetRecordRenamesResponse CRMGetRecordRenames(string connectString, string userCode, string password, CRMGetRecordRenamesRequest requestObject) {
            object[] results = this.Invoke("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CRMGetRecordRenamesResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCRMGetRecordRenames(string connectString, string userCode, string password, CRMGetRecordRenamesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CRMGetRecordRenamesResponse EndCRMGetRecordRenames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetRecordRenamesResponse)(results[0]));
        }
        
        public void CRMGetRecordRenamesAsync(string connectString, string userCode, string password, CRMGetRecordRenamesRequest requestObject) {
            this.CRMGetRecordRenamesAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CRMGetRecordRenamesAsync(string connectString, string userCode, string password, CRMGetRecordRenamesRequest requestObject, object userState) {
            if ((this.CRMGetRecordRenamesOperationCompleted == null)) {
                this.CRMGetRecordRenamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetRecordRenamesOperationCompleted);
            }
            this.InvokeAsync("CRMGetRecordRenames", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CRMGetRecordRenamesOperationCompleted, userState);
        }
        
        private void OnCRMGetRecordRenamesOperationCompleted(object arg) {
            if ((this.CRMGetRecordRenamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetRecordRenamesCompleted(this, new CRMGetRecordRenamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CRMGetSyncFlags", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRMGetSyncFlagsResponse CRMGetSyncFlags(string connectString, string userCode, string password, CRMGetSyncFlagsRequest requestObject) {
            object[] results = this.Invoke("CRMGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CRMGetSyncFlagsResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCRMGetSyncFlags(string connectString, string userCode, string password, CRMGetSyncFlagsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CRMGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CRMGetSyncFlagsResponse EndCRMGetSyncFlags(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRMGetSyncFlagsResponse)(results[0]));
        }
        
        public void CRMGetSyncFlagsAsync(string connectString, string userCode, string password, CRMGetSyncFlagsRequest requestObject) {
            this.CRMGetSyncFlagsAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CRMGetSyncFlagsAsync(string connectString, string userCode, string password, CRMGetSyncFlagsRequest requestObject, object userState) {
            if ((this.CRMGetSyncFlagsOperationCompleted == null)) {
                this.CRMGetSyncFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCRMGetSyncFlagsOperationCompleted);
            }
            this.InvokeAsync("CRMGetSyncFlags", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CRMGetSyncFlagsOperationCompleted, userState);
        }
        
        private void OnCRMGetSyncFlagsOperationCompleted(object arg) {
            if ((this.CRMGetSyncFlagsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CRMGetSyncFlagsCompleted(this, new CRMGetSyncFlagsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/CSRequest", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CSRequestResponse CSRequest(string connectString, string userCode, string password, CSRequestRequest requestObject) {
            object[] results = this.Invoke("CSRequest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((CSRequestResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginCSRequest(string connectString, string userCode, string password, CSRequestRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CSRequest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public CSRequestResponse EndCSRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CSRequestResponse)(results[0]));
        }
        
        public void CSRequestAsync(string connectString, string userCode, string password, CSRequestRequest requestObject) {
            this.CSRequestAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void CSRequestAsync(string connectString, string userCode, string password, CSRequestRequest requestObject, object userState) {
            if ((this.CSRequestOperationCompleted == null)) {
                this.CSRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCSRequestOperationCompleted);
            }
            this.InvokeAsync("CSRequest", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.CSRequestOperationCompleted, userState);
        }
        
        private void OnCSRequestOperationCompleted(object arg) {
            if ((this.CSRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CSRequestCompleted(this, new CSRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/EDISaveNxtData", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EDISaveNxtDataResponse EDISaveNxtData(string connectString, string userCode, string password, EDISaveNxtDataRequest requestObject) {
            object[] results = this.Invoke("EDISaveNxtData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((EDISaveNxtDataResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginEDISaveNxtData(string connectString, string userCode, string password, EDISaveNxtDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EDISaveNxtData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public EDISaveNxtDataResponse EndEDISaveNxtData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EDISaveNxtDataResponse)(results[0]));
        }
        
        public void EDISaveNxtDataAsync(string connectString, string userCode, string password, EDISaveNxtDataRequest requestObject) {
            this.EDISaveNxtDataAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void EDISaveNxtDataAsync(string connectString, string userCode, string password, EDISaveNxtDataRequest requestObject, object userState) {
            if ((this.EDISaveNxtDataOperationCompleted == null)) {
                this.EDISaveNxtDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEDISaveNxtDataOperationCompleted);
            }
            this.InvokeAsync("EDISaveNxtData", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.EDISaveNxtDataOperationCompleted, userState);
        }
        
        private void OnEDISaveNxtDataOperationCompleted(object arg) {
            if ((this.EDISaveNxtDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EDISaveNxtDataCompleted(this, new EDISaveNxtDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Nxtrend.WS/EDISendToJmsQ", RequestNamespace="Nxtrend.WS", ResponseNamespace="Nxtrend.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EDISendToJmsQResponse EDISendToJmsQ(string connectString, string userCode, string password, EDISendToJmsQRequest requestObject) {
            object[] results = this.Invoke("EDISendToJmsQ", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject});
            return ((EDISendToJmsQResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginEDISendToJmsQ(string connectString, string userCode, string password, EDISendToJmsQRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EDISendToJmsQ", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, callback, asyncState);
        }
        
        public EDISendToJmsQResponse EndEDISendToJmsQ(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EDISendToJmsQResponse)(results[0]));
        }
        
        public void EDISendToJmsQAsync(string connectString, string userCode, string password, EDISendToJmsQRequest requestObject) {
            this.EDISendToJmsQAsync(connectString, userCode, password, requestObject, null);
        }
        
        public void EDISendToJmsQAsync(string connectString, string userCode, string password, EDISendToJmsQRequest requestObject, object userState) {
            if ((this.EDISendToJmsQOperationCompleted == null)) {
                this.EDISendToJmsQOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEDISendToJmsQOperationCompleted);
            }
            this.InvokeAsync("EDISendToJmsQ", new object[] {
                        connectString,
                        userCode,
                        password,
                        requestObject}, this.EDISendToJmsQOperationCompleted, userState);
        }
        
        private void OnEDISendToJmsQOperationCompleted(object arg) {
            if ((this.EDISendToJmsQCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EDISendToJmsQCompleted(this, new EDISendToJmsQCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
