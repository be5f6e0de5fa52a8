namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Batch {
        
        private BatchCloseType batchCloseTypeField;
        
        private BatchQueryType batchQueryTypeField;
        
        private string hostBatchIDField;
        
        private string hostItemIDField;
        
        private string hostBatchCountField;
        
        private string hostBatchAmountField;
        
        private BatchGroupingCode batchGroupingCodeField;
        
        private string hostReversalQueueIDField;
        
        private string hostCreditSaleCountField;
        
        private string hostCreditSaleAmountField;
        
        private string hostCreditReturnCountField;

        private string hostCreditReturnAmountField;
        
        private string hostDebitSaleCountField;
        
        private string hostDebitSaleAmountField;
        
        private string hostDebitReturnCountField;
        
        private string hostDebitReturnAmountField;
        
        private string hostBatchItemsField;

        private BatchIndexCode batchIndexCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BatchCloseType BatchCloseType {
            get {
                return this.batchCloseTypeField;
            }
            set {
                this.batchCloseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BatchQueryType BatchQueryType {
            get {
                return this.batchQueryTypeField;
            }
            set {
                this.batchQueryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string HostBatchID {
            get {
                return this.hostBatchIDField;
            }
            set {
                this.hostBatchIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string HostItemID {
            get {
                return this.hostItemIDField;
            }
            set {
                this.hostItemIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HostBatchCount {
            get {
                return this.hostBatchCountField;
            }
            set {
                this.hostBatchCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HostBatchAmount {
            get {
                return this.hostBatchAmountField;
            }
            set {
                this.hostBatchAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BatchGroupingCode BatchGroupingCode {
            get {
                return this.batchGroupingCodeField;
            }
            set {
                this.batchGroupingCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HostReversalQueueID {
            get {
                return this.hostReversalQueueIDField;
            }
            set {
                this.hostReversalQueueIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HostCreditSaleCount {
            get {
                return this.hostCreditSaleCountField;
            }
            set {
                this.hostCreditSaleCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string HostCreditSaleAmount {
            get {
                return this.hostCreditSaleAmountField;
            }
            set {
                this.hostCreditSaleAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string HostCreditReturnCount {
            get {
                return this.hostCreditReturnCountField;
            }
            set {
                this.hostCreditReturnCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string HostCreditReturnAmount {
            get {
                return this.hostCreditReturnAmountField;
            }
            set {
                this.hostCreditReturnAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string HostDebitSaleCount {
            get {
                return this.hostDebitSaleCountField;
            }
            set {
                this.hostDebitSaleCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string HostDebitSaleAmount {
            get {
                return this.hostDebitSaleAmountField;
            }
            set {
                this.hostDebitSaleAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string HostDebitReturnCount {
            get {
                return this.hostDebitReturnCountField;
            }
            set {
                this.hostDebitReturnCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string HostDebitReturnAmount {
            get {
                return this.hostDebitReturnAmountField;
            }
            set {
                this.hostDebitReturnAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string HostBatchItems {
            get {
                return this.hostBatchItemsField;
            }
            set {
                this.hostBatchItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public BatchIndexCode BatchIndexCode {
            get {
                return this.batchIndexCodeField;
            }
            set {
                this.batchIndexCodeField = value;
            }
        }
    }
}
