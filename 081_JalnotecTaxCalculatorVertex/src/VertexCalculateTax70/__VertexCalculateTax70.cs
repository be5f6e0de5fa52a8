namespace Jalnotec.TaxCalculator.Vertex.VertexCalculateTax70 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:vertexinc:o-series:tps:7:0")]
    public partial class VertexEnvelope {
        
        private LoginType loginField;
        
        private object itemField;
        
        private VertexEnvelopeApplicationData applicationDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LoginType Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("APInvoiceSyncRequest", typeof(APInvoiceSyncRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("APInvoiceSyncResponse", typeof(APInvoiceSyncResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ARBillingSyncRequest", typeof(ARBillingSyncRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ARBillingSyncResponse", typeof(ARBillingSyncResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AccrualRequest", typeof(AccrualRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AccrualResponse", typeof(AccrualResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AccrualSyncRequest", typeof(AccrualSyncRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AccrualSyncResponse", typeof(AccrualSyncResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AssetMovementRequest", typeof(AssetMovementRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("AssetMovementResponse", typeof(AssetMovementResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("BuyerInputTaxRequest", typeof(BuyerInputTaxRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("BuyerInputTaxResponse", typeof(BuyerInputTaxResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DeleteRequest", typeof(DeleteRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DeleteResponse", typeof(DeleteResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DistributeTaxProcurementRequest", typeof(DistributeTaxProcurementRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DistributeTaxProcurementResponse", typeof(DistributeTaxProcurementResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DistributeTaxRequest", typeof(DistributeTaxRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("DistributeTaxResponse", typeof(DistributeTaxResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ERSRequest", typeof(ERSRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ERSResponse", typeof(ERSResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FindChangedTaxAreaIdsRequest", typeof(FindChangedTaxAreaIdsRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FindChangedTaxAreaIdsResponse", typeof(FindChangedTaxAreaIdsResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FindTaxAreasRequest", typeof(FindTaxAreasRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("FindTaxAreasResponse", typeof(FindTaxAreasResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InventoryRemovalRequest", typeof(InventoryRemovalRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InventoryRemovalResponse", typeof(InventoryRemovalResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InvoiceRequest", typeof(InvoiceRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InvoiceResponse", typeof(InvoiceResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InvoiceVerificationRequest", typeof(InvoiceVerificationRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("InvoiceVerificationResponse", typeof(InvoiceVerificationResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("IsTaxAreaChangedRequest", typeof(IsTaxAreaChangedRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("IsTaxAreaChangedResponse", typeof(IsTaxAreaChangedResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("PurchaseOrderRequest", typeof(PurchaseOrderRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("PurchaseOrderResponse", typeof(PurchaseOrderResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("QuotationRequest", typeof(QuotationRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("QuotationResponse", typeof(QuotationResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ReversalRequest", typeof(ReversalRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("ReversalResponse", typeof(ReversalResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("RollbackRequest", typeof(RollbackRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("RollbackResponse", typeof(RollbackResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("TaxAreaRequest", typeof(TaxAreaRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("TaxAreaResponse", typeof(TaxAreaResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("TransactionExistsRequest", typeof(TransactionExistsRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("TransactionExistsResponse", typeof(TransactionExistsResponseType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("VersionRequest", typeof(VersionRequestType), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("VersionResponse", typeof(VersionResponseType), Order=1)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public VertexEnvelopeApplicationData ApplicationData {
            get {
                return this.applicationDataField;
            }
            set {
                this.applicationDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public partial class LoginType {
        
        private string userNameField;
        
        private string passwordField;
        
        private string trustedIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TrustedId {
            get {
                return this.trustedIdField;
            }
            set {
                this.trustedIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:vertexinc:o-series:tps:7:0")]
    public partial class LogEntryType {
        
        private string messageField;
        
        private string exceptionField;
        
        private LogLevelType logLevelField;
        
        private string instanceIdField;
        
        private string threadIdField;
        
        private string classNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public LogLevelType logLevel {
            get {
                return this.logLevelField;
            }
            set {
                this.logLevelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string instanceId {
            get {
                return this.instanceIdField;
            }
            set {
                this.instanceIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string threadId {
            get {
                return this.threadIdField;
            }
            set {
                this.threadIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string className {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
    }
}
