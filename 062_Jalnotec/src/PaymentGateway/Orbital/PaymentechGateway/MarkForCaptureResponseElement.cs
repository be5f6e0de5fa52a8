namespace Jalnotec.PaymentGateway.Orbital.PaymentechGateway
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MarkForCaptureResponseElement", Namespace="urn:ws.paymentech.net/PaymentechGateway")]
    public class MarkForCaptureResponseElement {
        
        private string binField;
        
        private string merchantIDField;
        
        private string terminalIDField;
        
        private string orderIDField;
        
        private string txRefNumField;
        
        private string txRefIdxField;
        
        private string splitTxRefIdxField;
        
        private string amountField;
        
        private string respDateTimeField;
        
        private string procStatusField;
        
        private string procStatusMessageField;
        
        private string retryTraceField;
        
        private string retryAttempCountField;
        
        private string lastRetryDateField;
        
        private string pymtBrandAuthResponseCodeField;
        
        private string pymtBrandResponseCodeCategoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string merchantID {
            get {
                return this.merchantIDField;
            }
            set {
                this.merchantIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string terminalID {
            get {
                return this.terminalIDField;
            }
            set {
                this.terminalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=4)]
        public string txRefNum {
            get {
                return this.txRefNumField;
            }
            set {
                this.txRefNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=5)]
        public string txRefIdx {
            get {
                return this.txRefIdxField;
            }
            set {
                this.txRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=6)]
        public string splitTxRefIdx {
            get {
                return this.splitTxRefIdxField;
            }
            set {
                this.splitTxRefIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=7)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=8)]
        public string respDateTime {
            get {
                return this.respDateTimeField;
            }
            set {
                this.respDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=9)]
        public string procStatus {
            get {
                return this.procStatusField;
            }
            set {
                this.procStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=10)]
        public string procStatusMessage {
            get {
                return this.procStatusMessageField;
            }
            set {
                this.procStatusMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=11)]
        public string retryTrace {
            get {
                return this.retryTraceField;
            }
            set {
                this.retryTraceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=12)]
        public string retryAttempCount {
            get {
                return this.retryAttempCountField;
            }
            set {
                this.retryAttempCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=13)]
        public string lastRetryDate {
            get {
                return this.lastRetryDateField;
            }
            set {
                this.lastRetryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string pymtBrandAuthResponseCode {
            get {
                return this.pymtBrandAuthResponseCodeField;
            }
            set {
                this.pymtBrandAuthResponseCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string pymtBrandResponseCodeCategory {
            get {
                return this.pymtBrandResponseCodeCategoryField;
            }
            set {
                this.pymtBrandResponseCodeCategoryField = value;
            }
        }
    }
}
