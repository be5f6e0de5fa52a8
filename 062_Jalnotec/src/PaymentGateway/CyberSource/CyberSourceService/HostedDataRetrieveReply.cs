namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {

    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class HostedDataRetrieveReply {
        
        private string responseMessageField;
        
        private string reasonCodeField;
        
        private string aggregatorMerchantIdentifierField;
        
        private string customerFirstNameField;
        
        private string customerLastNameField;
        
        private string customerIDField;
        
        private string paymentMethodField;
        
        private string billToStreet1Field;
        
        private string billToStreet2Field;
        
        private string billToEmailField;
        
        private string billToStateField;
        
        private string billToFirstNameField;
        
        private string billToLastNameField;
        
        private string billToCityField;
        
        private string billToCountryField;
        
        private string billToPostalCodeField;
        
        private string cardAccountNumberField;
        
        private string cardTypeField;
        
        private string cardExpirationMonthField;
        
        private string cardExpirationYearField;
        
        private string cardIssueNumberField;
        
        private string cardStartMonthField;
        
        private string cardStartYearField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string responseMessage {
            get {
                return this.responseMessageField;
            }
            set {
                this.responseMessageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string reasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string aggregatorMerchantIdentifier {
            get {
                return this.aggregatorMerchantIdentifierField;
            }
            set {
                this.aggregatorMerchantIdentifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string customerFirstName {
            get {
                return this.customerFirstNameField;
            }
            set {
                this.customerFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string customerLastName {
            get {
                return this.customerLastNameField;
            }
            set {
                this.customerLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string customerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string paymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string billToStreet1 {
            get {
                return this.billToStreet1Field;
            }
            set {
                this.billToStreet1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string billToStreet2 {
            get {
                return this.billToStreet2Field;
            }
            set {
                this.billToStreet2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string billToEmail {
            get {
                return this.billToEmailField;
            }
            set {
                this.billToEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string billToState {
            get {
                return this.billToStateField;
            }
            set {
                this.billToStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string billToFirstName {
            get {
                return this.billToFirstNameField;
            }
            set {
                this.billToFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string billToLastName {
            get {
                return this.billToLastNameField;
            }
            set {
                this.billToLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string billToCity {
            get {
                return this.billToCityField;
            }
            set {
                this.billToCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string billToCountry {
            get {
                return this.billToCountryField;
            }
            set {
                this.billToCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string billToPostalCode {
            get {
                return this.billToPostalCodeField;
            }
            set {
                this.billToPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string cardAccountNumber {
            get {
                return this.cardAccountNumberField;
            }
            set {
                this.cardAccountNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string cardExpirationMonth {
            get {
                return this.cardExpirationMonthField;
            }
            set {
                this.cardExpirationMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string cardExpirationYear {
            get {
                return this.cardExpirationYearField;
            }
            set {
                this.cardExpirationYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string cardIssueNumber {
            get {
                return this.cardIssueNumberField;
            }
            set {
                this.cardIssueNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string cardStartMonth {
            get {
                return this.cardStartMonthField;
            }
            set {
                this.cardStartMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string cardStartYear {
            get {
                return this.cardStartYearField;
            }
            set {
                this.cardStartYearField = value;
            }
        }
    }
}
