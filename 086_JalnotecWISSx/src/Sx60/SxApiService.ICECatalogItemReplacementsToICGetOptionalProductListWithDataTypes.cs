namespace Jalnotec.WIS.Sx.Sx60 {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SxApiServiceSoap", Namespace="Infor.WS")]
    public partial class SxApiService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ICECatalogItemMasterV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ICECatalogItemReplacementsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ICECatalogSKUChangesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ICGetCatalogDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback ICGetCatalogListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ICGetCatalogListV2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ICGetNonStockInventoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback ICGetOptionalProductListOperationCompleted;

        /// <remarks/>
        public void ICECatalogItemMasterV2Async(string connectString, string userCode, ICECatalogItemMasterV2Request requestObject, object userState) {
            if ((this.ICECatalogItemMasterV2OperationCompleted == null)) {
                this.ICECatalogItemMasterV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemMasterV2OperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemMasterV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemMasterV2OperationCompleted, userState);
        }
        
        private void OnICECatalogItemMasterV2OperationCompleted(object arg) {
            if ((this.ICECatalogItemMasterV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemMasterV2Completed(this, new ICECatalogItemMasterV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogItemReplacements", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogItemReplacementsResponse ICECatalogItemReplacements(string connectString, string userCode, ICECatalogItemReplacementsRequest requestObject) {
            object[] results = this.Invoke("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogItemReplacementsResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogItemReplacements(string connectString, string userCode, ICECatalogItemReplacementsRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogItemReplacementsResponse EndICECatalogItemReplacements(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogItemReplacementsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogItemReplacementsAsync(string connectString, string userCode, ICECatalogItemReplacementsRequest requestObject) {
            this.ICECatalogItemReplacementsAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogItemReplacementsAsync(string connectString, string userCode, ICECatalogItemReplacementsRequest requestObject, object userState) {
            if ((this.ICECatalogItemReplacementsOperationCompleted == null)) {
                this.ICECatalogItemReplacementsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogItemReplacementsOperationCompleted);
            }
            this.InvokeAsync("ICECatalogItemReplacements", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogItemReplacementsOperationCompleted, userState);
        }
        
        private void OnICECatalogItemReplacementsOperationCompleted(object arg) {
            if ((this.ICECatalogItemReplacementsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogItemReplacementsCompleted(this, new ICECatalogItemReplacementsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICECatalogSKUChanges", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICECatalogSKUChangesResponse ICECatalogSKUChanges(string connectString, string userCode, ICECatalogSKUChangesRequest requestObject) {
            object[] results = this.Invoke("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICECatalogSKUChangesResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICECatalogSKUChanges(string connectString, string userCode, ICECatalogSKUChangesRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICECatalogSKUChangesResponse EndICECatalogSKUChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICECatalogSKUChangesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICECatalogSKUChangesAsync(string connectString, string userCode, ICECatalogSKUChangesRequest requestObject) {
            this.ICECatalogSKUChangesAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICECatalogSKUChangesAsync(string connectString, string userCode, ICECatalogSKUChangesRequest requestObject, object userState) {
            if ((this.ICECatalogSKUChangesOperationCompleted == null)) {
                this.ICECatalogSKUChangesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICECatalogSKUChangesOperationCompleted);
            }
            this.InvokeAsync("ICECatalogSKUChanges", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICECatalogSKUChangesOperationCompleted, userState);
        }
        
        private void OnICECatalogSKUChangesOperationCompleted(object arg) {
            if ((this.ICECatalogSKUChangesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICECatalogSKUChangesCompleted(this, new ICECatalogSKUChangesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetCatalogData", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogDataResponse ICGetCatalogData(string connectString, string userCode, ICGetCatalogDataRequest requestObject) {
            object[] results = this.Invoke("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetCatalogDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetCatalogData(string connectString, string userCode, ICGetCatalogDataRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetCatalogDataResponse EndICGetCatalogData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogDataResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetCatalogDataAsync(string connectString, string userCode, ICGetCatalogDataRequest requestObject) {
            this.ICGetCatalogDataAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetCatalogDataAsync(string connectString, string userCode, ICGetCatalogDataRequest requestObject, object userState) {
            if ((this.ICGetCatalogDataOperationCompleted == null)) {
                this.ICGetCatalogDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogDataOperationCompleted);
            }
            this.InvokeAsync("ICGetCatalogData", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetCatalogDataOperationCompleted, userState);
        }
        
        private void OnICGetCatalogDataOperationCompleted(object arg) {
            if ((this.ICGetCatalogDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogDataCompleted(this, new ICGetCatalogDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetCatalogList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogListResponse ICGetCatalogList(string connectString, string userCode, ICGetCatalogListRequest requestObject) {
            object[] results = this.Invoke("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetCatalogListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetCatalogList(string connectString, string userCode, ICGetCatalogListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetCatalogListResponse EndICGetCatalogList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetCatalogListAsync(string connectString, string userCode, ICGetCatalogListRequest requestObject) {
            this.ICGetCatalogListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetCatalogListAsync(string connectString, string userCode, ICGetCatalogListRequest requestObject, object userState) {
            if ((this.ICGetCatalogListOperationCompleted == null)) {
                this.ICGetCatalogListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogListOperationCompleted);
            }
            this.InvokeAsync("ICGetCatalogList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetCatalogListOperationCompleted, userState);
        }
        
        private void OnICGetCatalogListOperationCompleted(object arg) {
            if ((this.ICGetCatalogListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogListCompleted(this, new ICGetCatalogListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetCatalogListV2", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetCatalogListV2Response ICGetCatalogListV2(string connectString, string userCode, ICGetCatalogListV2Request requestObject) {
            object[] results = this.Invoke("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetCatalogListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetCatalogListV2(string connectString, string userCode, ICGetCatalogListV2Request requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetCatalogListV2Response EndICGetCatalogListV2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetCatalogListV2Response)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetCatalogListV2Async(string connectString, string userCode, ICGetCatalogListV2Request requestObject) {
            this.ICGetCatalogListV2Async(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetCatalogListV2Async(string connectString, string userCode, ICGetCatalogListV2Request requestObject, object userState) {
            if ((this.ICGetCatalogListV2OperationCompleted == null)) {
                this.ICGetCatalogListV2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetCatalogListV2OperationCompleted);
            }
            this.InvokeAsync("ICGetCatalogListV2", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetCatalogListV2OperationCompleted, userState);
        }
        
        private void OnICGetCatalogListV2OperationCompleted(object arg) {
            if ((this.ICGetCatalogListV2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetCatalogListV2Completed(this, new ICGetCatalogListV2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetNonStockInventoryList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetNonStockInventoryListResponse ICGetNonStockInventoryList(string connectString, string userCode, ICGetNonStockInventoryListRequest requestObject) {
            object[] results = this.Invoke("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetNonStockInventoryListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetNonStockInventoryList(string connectString, string userCode, ICGetNonStockInventoryListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetNonStockInventoryListResponse EndICGetNonStockInventoryList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetNonStockInventoryListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetNonStockInventoryListAsync(string connectString, string userCode, ICGetNonStockInventoryListRequest requestObject) {
            this.ICGetNonStockInventoryListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetNonStockInventoryListAsync(string connectString, string userCode, ICGetNonStockInventoryListRequest requestObject, object userState) {
            if ((this.ICGetNonStockInventoryListOperationCompleted == null)) {
                this.ICGetNonStockInventoryListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetNonStockInventoryListOperationCompleted);
            }
            this.InvokeAsync("ICGetNonStockInventoryList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetNonStockInventoryListOperationCompleted, userState);
        }
        
        private void OnICGetNonStockInventoryListOperationCompleted(object arg) {
            if ((this.ICGetNonStockInventoryListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetNonStockInventoryListCompleted(this, new ICGetNonStockInventoryListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("Infor.WS/ICGetOptionalProductList", RequestNamespace="Infor.WS", ResponseNamespace="Infor.WS", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ICGetOptionalProductListResponse ICGetOptionalProductList(string connectString, string userCode, ICGetOptionalProductListRequest requestObject) {
            object[] results = this.Invoke("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject});
            return ((ICGetOptionalProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginICGetOptionalProductList(string connectString, string userCode, ICGetOptionalProductListRequest requestObject, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, callback, asyncState);
        }
        
        /// <remarks/>
        public ICGetOptionalProductListResponse EndICGetOptionalProductList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ICGetOptionalProductListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ICGetOptionalProductListAsync(string connectString, string userCode, ICGetOptionalProductListRequest requestObject) {
            this.ICGetOptionalProductListAsync(connectString, userCode, requestObject, null);
        }
        
        /// <remarks/>
        public void ICGetOptionalProductListAsync(string connectString, string userCode, ICGetOptionalProductListRequest requestObject, object userState) {
            if ((this.ICGetOptionalProductListOperationCompleted == null)) {
                this.ICGetOptionalProductListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnICGetOptionalProductListOperationCompleted);
            }
            this.InvokeAsync("ICGetOptionalProductList", new object[] {
                        connectString,
                        userCode,
                        requestObject}, this.ICGetOptionalProductListOperationCompleted, userState);
        }
        
        private void OnICGetOptionalProductListOperationCompleted(object arg) {
            if ((this.ICGetOptionalProductListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ICGetOptionalProductListCompleted(this, new ICGetOptionalProductListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public class SRCountEntryRequest {
        
        private int runNumberField;
        
        private string warehouseField;
        
        private string productCodeField;
        
        private string binLocationField;
        
        private double quantityCountedField;
        
        private string inventoryTypeField;
        
        private SRCountEntryinputInfieldvalue[] arrayInfieldvalueField;
        
        /// <remarks/>
        public int runNumber {
            get {
                return this.runNumberField;
            }
            set {
                this.runNumberField = value;
            }
        }
        
        /// <remarks/>
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string binLocation {
            get {
                return this.binLocationField;
            }
            set {
                this.binLocationField = value;
            }
        }
        
        /// <remarks/>
        public double quantityCounted {
            get {
                return this.quantityCountedField;
            }
            set {
                this.quantityCountedField = value;
            }
        }
        
        /// <remarks/>
        public string inventoryType {
            get {
                return this.inventoryTypeField;
            }
            set {
                this.inventoryTypeField = value;
            }
        }
        
        /// <remarks/>
        public SRCountEntryinputInfieldvalue[] arrayInfieldvalue {
            get {
                return this.arrayInfieldvalueField;
            }
            set {
                this.arrayInfieldvalueField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SRCountEntry.input.Infieldvalue", Namespace="Infor.WS")]
    public class SRCountEntryinputInfieldvalue {
        
        private string levelField;
        
        private int lineNumberField;
        
        private int sequenceNumberField;
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        /// <remarks/>
        public string level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        public int lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        /// <remarks/>
        public int sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string fieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        public string fieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetOptionalProductList.output.Product", Namespace="Infor.WS")]
    public class ICGetOptionalProductListoutputProduct {
        
        private double sequenceNumberField;
        
        private string prodField;
        
        private string notesFlagField;
        
        private string descriptionField;
        
        private string description2Field;
        
        private double qtyShipField;
        
        private string unitField;
        
        private string chargeField;
        
        private double qtyUnavailField;
        
        private double qtyUnavailDisplayField;
        
        private double convField;
        
        private double priceField;
        
        private bool priceOverFlagField;
        
        private bool discountOverFlagField;
        
        private double discountAmountField;
        
        private bool discountTYpeField;
        
        private bool addSWOptionalProductFlagField;
        
        private string productCategoryField;
        
        /// <remarks/>
        public double sequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string prod {
            get {
                return this.prodField;
            }
            set {
                this.prodField = value;
            }
        }
        
        /// <remarks/>
        public string notesFlag {
            get {
                return this.notesFlagField;
            }
            set {
                this.notesFlagField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        /// <remarks/>
        public double qtyShip {
            get {
                return this.qtyShipField;
            }
            set {
                this.qtyShipField = value;
            }
        }
        
        /// <remarks/>
        public string unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public string charge {
            get {
                return this.chargeField;
            }
            set {
                this.chargeField = value;
            }
        }
        
        /// <remarks/>
        public double qtyUnavail {
            get {
                return this.qtyUnavailField;
            }
            set {
                this.qtyUnavailField = value;
            }
        }
        
        /// <remarks/>
        public double qtyUnavailDisplay {
            get {
                return this.qtyUnavailDisplayField;
            }
            set {
                this.qtyUnavailDisplayField = value;
            }
        }
        
        /// <remarks/>
        public double conv {
            get {
                return this.convField;
            }
            set {
                this.convField = value;
            }
        }
        
        /// <remarks/>
        public double price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public bool priceOverFlag {
            get {
                return this.priceOverFlagField;
            }
            set {
                this.priceOverFlagField = value;
            }
        }
        
        /// <remarks/>
        public bool discountOverFlag {
            get {
                return this.discountOverFlagField;
            }
            set {
                this.discountOverFlagField = value;
            }
        }
        
        /// <remarks/>
        public double discountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public bool discountTYpe {
            get {
                return this.discountTYpeField;
            }
            set {
                this.discountTYpeField = value;
            }
        }
        
        /// <remarks/>
        public bool addSWOptionalProductFlag {
            get {
                return this.addSWOptionalProductFlagField;
            }
            set {
                this.addSWOptionalProductFlagField = value;
            }
        }

        /// <remarks/>
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public class ICGetOptionalProductListResponse {
        
        private string errorMessageField;
        
        private ICGetOptionalProductListoutputProduct[] arrayProductField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public ICGetOptionalProductListoutputProduct[] arrayProduct {
            get {
                return this.arrayProductField;
            }
            set {
                this.arrayProductField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public class ICGetOptionalProductListRequest {
        /// <remarks/>
        public string product {
            get;
            set;
        }
        
        /// <remarks/>
        public string whse {
            get;
            set;
        }
        
        /// <remarks/>
        public string transactionType {
            get;
            set;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetNonStockInventoryList.output.Nonstock", Namespace="Infor.WS")]
    public class ICGetNonStockInventoryListoutputNonstock {
        
        private int companyNumberField;
        
        private string typeCodeField;
        
        private string whseField;
        
        private string productCodeField;

        private string productCategoryField;

        private bool activeFlagField;

        private string description1Field;

        private string description2Field;

        private double quantityField;
        
        /// <remarks/>
        public int companyNumber {
            get {
                return this.companyNumberField;
            }
            set {
                this.companyNumberField = value;
            }
        }
        
        /// <remarks/>
        public string typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }

        /// <remarks/>
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }

        /// <remarks/>
        public bool activeFlag {
            get {
                return this.activeFlagField;
            }
            set {
                this.activeFlagField = value;
            }
        }

        /// <remarks/>
        public string description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }

        /// <remarks/>
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        /// <remarks/>
        public double quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public class ICGetNonStockInventoryListResponse {
        
        private string errorMessageField;
        
        private ICGetNonStockInventoryListoutputNonstock[] arrayNonstockField;
        
        private bool moreRecordsAvailableField;
        
        /// <remarks/>
        public string errorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
        
        /// <remarks/>
        public ICGetNonStockInventoryListoutputNonstock[] arrayNonstock {
            get {
                return this.arrayNonstockField;
            }
            set {
                this.arrayNonstockField = value;
            }
        }
        
        /// <remarks/>
        public bool moreRecordsAvailable {
            get {
                return this.moreRecordsAvailableField;
            }
            set {
                this.moreRecordsAvailableField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="Infor.WS")]
    public class ICGetNonStockInventoryListRequest {
        
        private string typeCodeField;
        
        private string productCodeField;
        
        private string whseField;

        private string productCategoryField;

        private string activeCodeField;
        
        private int recordLimitField;
        
        /// <remarks/>
        public string typeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string whse {
            get {
                return this.whseField;
            }
            set {
                this.whseField = value;
            }
        }

        /// <remarks/>
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }

        /// <remarks/>
        public string activeCode {
            get {
                return this.activeCodeField;
            }
            set {
                this.activeCodeField = value;
            }
        }
        
        /// <remarks/>
        public int recordLimit {
            get {
                return this.recordLimitField;
            }
            set {
                this.recordLimitField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ICGetCatalogListV2.output.Catalog", Namespace="Infor.WS")]
    public class ICGetCatalogListV2outputCatalog {
        
        private string catalogField;
        
        private string productCategoryField;
        
        private double vendorNumberField;
        
        private string productLineField;
        
        private string serLotTypeField;
        
        private string description1Field;
        
        private string description2Field;
        
        private double listPriceField;
        
        private double basePriceField;
        
        private string priceOnTypeField;
        
        private double generalLedgerCostField;
        
        private double priceDiscountingCostField;
        
        private double purchasingCostField;
        
        private double salesManagerCostField;
        
        /// <remarks/>
        public string catalog {
            get {
                return this.catalogField;
            }
            set {
                this.catalogField = value;
            }
        }
        
        /// <remarks/>
        public string productCategory {
            get {
                return this.productCategoryField;
            }
            set {
                this.productCategoryField = value;
            }
        }
        
        /// <remarks/>
        public double vendorNumber {
            get {
                return this.vendorNumberField;
            }
            set {
                this.vendorNumberField = value;
            }
        }
        
        /// <remarks/>
        public string productLine {
            get {
                return this.productLineField;
            }
            set {
                this.productLineField = value;
            }
        }
        
        /// <remarks/>
        public string serLotType {
            get {
                return this.serLotTypeField;
            }
            set {
                this.serLotTypeField = value;
            }
        }
        
        /// <remarks/>
        public string description1 {
            get {
                return this.description1Field;
            }
            set {
                this.description1Field = value;
            }
        }
        
        /// <remarks/>
        public string description2 {
            get {
                return this.description2Field;
            }
            set {
                this.description2Field = value;
            }
        }
        
        /// <remarks/>
        public double listPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        /// <remarks/>
        public double basePrice {
            get {
                return this.basePriceField;
            }
            set {
                this.basePriceField = value;
            }
        }
        
        /// <remarks/>
        public string priceOnType {
            get {
                return this.priceOnTypeField;
            }
            set {
                this.priceOnTypeField = value;
            }
        }
        
        /// <remarks/>
        public double generalLedgerCost {
            get {
                return this.generalLedgerCostField;
            }
            set {
                this.generalLedgerCostField = value;
            }
        }
        
        /// <remarks/>
        public double priceDiscountingCost {
            get {
                return this.priceDiscountingCostField;
            }
            set {
                this.priceDiscountingCostField = value;
            }
        }
        
        /// <remarks/>
        public double purchasingCost {
            get {
                return this.purchasingCostField;
            }
            set {
                this.purchasingCostField = value;
            }
        }
        
        /// <remarks/>
        public double salesManagerCost {
            get {
                return this.salesManagerCostField;
            }
            set {
                this.salesManagerCostField = value;
            }
        }
    }
}
