namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Response : ExpressResponse {
        
        private string hostResponseCodeField;
        
        private string hostResponseMessageField;
        
        private string hostTransactionDateTimeField;
        
        private Credentials credentialsField;
        
        private Batch batchField;
        
        private Card cardField;
        
        private Transaction transactionField;
        
        private PaymentAccount paymentAccountField;
        
        private Address addressField;
        
        private ScheduledTask scheduledTaskField;
        
        private DemandDepositAccount demandDepositAccountField;
        
        private TransactionSetup transactionSetupField;
        
        private Terminal terminalField;
        
        private AutoRental autoRentalField;
        
        private Healthcare healthcareField;
        
        private Lodging lodgingField;
        
        private BIN bINField;
        
        private EnhancedBIN enhancedBINField;
        
        private Token tokenField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostResponseCode {
            get {
                return this.hostResponseCodeField;
            }
            set {
                this.hostResponseCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string HostResponseMessage {
            get {
                return this.hostResponseMessageField;
            }
            set {
                this.hostResponseMessageField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string HostTransactionDateTime {
            get {
                return this.hostTransactionDateTimeField;
            }
            set {
                this.hostTransactionDateTimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Credentials Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public Batch Batch {
            get {
                return this.batchField;
            }
            set {
                this.batchField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public Card Card {
            get {
                return this.cardField;
            }
            set {
                this.cardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Transaction Transaction {
            get {
                return this.transactionField;
            }
            set {
                this.transactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public PaymentAccount PaymentAccount {
            get {
                return this.paymentAccountField;
            }
            set {
                this.paymentAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public ScheduledTask ScheduledTask {
            get {
                return this.scheduledTaskField;
            }
            set {
                this.scheduledTaskField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public DemandDepositAccount DemandDepositAccount {
            get {
                return this.demandDepositAccountField;
            }
            set {
                this.demandDepositAccountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TransactionSetup TransactionSetup {
            get {
                return this.transactionSetupField;
            }
            set {
                this.transactionSetupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public Terminal Terminal {
            get {
                return this.terminalField;
            }
            set {
                this.terminalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public AutoRental AutoRental {
            get {
                return this.autoRentalField;
            }
            set {
                this.autoRentalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public Healthcare Healthcare {
            get {
                return this.healthcareField;
            }
            set {
                this.healthcareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public Lodging Lodging {
            get {
                return this.lodgingField;
            }
            set {
                this.lodgingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public BIN BIN {
            get {
                return this.bINField;
            }
            set {
                this.bINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EnhancedBIN EnhancedBIN {
            get {
                return this.enhancedBINField;
            }
            set {
                this.enhancedBINField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public Token Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }
}
