namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PurchaseTotals {
        
        private string currencyField;
        
        private string discountAmountField;
        
        private string discountAmountSignField;
        
        private string discountManagementIndicatorField;
        
        private string taxAmountField;
        
        private string dutyAmountField;
        
        private string dutyAmountSignField;
        
        private string grandTotalAmountField;
        
        private string freightAmountField;
        
        private string freightAmountSignField;
        
        private string foreignAmountField;
        
        private string foreignCurrencyField;
        
        private string originalAmountField;
        
        private string originalCurrencyField;
        
        private string exchangeRateField;
        
        private string exchangeRateTimeStampField;
        
        private string additionalAmountType0Field;
        
        private string additionalAmount0Field;
        
        private string additionalAmountType1Field;
        
        private string additionalAmount1Field;
        
        private string additionalAmountType2Field;
        
        private string additionalAmount2Field;
        
        private string additionalAmountType3Field;
        
        private string additionalAmount3Field;
        
        private string additionalAmountType4Field;
        
        private string additionalAmount4Field;

        private string serviceFeeAmountField;

        [XmlElementAttribute(Order=0)]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string discountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string discountAmountSign {
            get {
                return this.discountAmountSignField;
            }
            set {
                this.discountAmountSignField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string discountManagementIndicator {
            get {
                return this.discountManagementIndicatorField;
            }
            set {
                this.discountManagementIndicatorField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public string taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public string dutyAmount {
            get {
                return this.dutyAmountField;
            }
            set {
                this.dutyAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public string dutyAmountSign {
            get {
                return this.dutyAmountSignField;
            }
            set {
                this.dutyAmountSignField = value;
            }
        }
        
        [XmlElementAttribute(Order=7)]
        public string grandTotalAmount {
            get {
                return this.grandTotalAmountField;
            }
            set {
                this.grandTotalAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=8)]
        public string freightAmount {
            get {
                return this.freightAmountField;
            }
            set {
                this.freightAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=9)]
        public string freightAmountSign {
            get {
                return this.freightAmountSignField;
            }
            set {
                this.freightAmountSignField = value;
            }
        }
        
        [XmlElementAttribute(Order=10)]
        public string foreignAmount {
            get {
                return this.foreignAmountField;
            }
            set {
                this.foreignAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=11)]
        public string foreignCurrency {
            get {
                return this.foreignCurrencyField;
            }
            set {
                this.foreignCurrencyField = value;
            }
        }
        
        [XmlElementAttribute(Order=12)]
        public string originalAmount {
            get {
                return this.originalAmountField;
            }
            set {
                this.originalAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=13)]
        public string originalCurrency {
            get {
                return this.originalCurrencyField;
            }
            set {
                this.originalCurrencyField = value;
            }
        }
        
        [XmlElementAttribute(Order=14)]
        public string exchangeRate {
            get {
                return this.exchangeRateField;
            }
            set {
                this.exchangeRateField = value;
            }
        }
        
        [XmlElementAttribute(Order=15)]
        public string exchangeRateTimeStamp {
            get {
                return this.exchangeRateTimeStampField;
            }
            set {
                this.exchangeRateTimeStampField = value;
            }
        }
        
        [XmlElementAttribute(Order=16)]
        public string additionalAmountType0 {
            get {
                return this.additionalAmountType0Field;
            }
            set {
                this.additionalAmountType0Field = value;
            }
        }
        
        [XmlElementAttribute(Order=17)]
        public string additionalAmount0 {
            get {
                return this.additionalAmount0Field;
            }
            set {
                this.additionalAmount0Field = value;
            }
        }
        
        [XmlElementAttribute(Order=18)]
        public string additionalAmountType1 {
            get {
                return this.additionalAmountType1Field;
            }
            set {
                this.additionalAmountType1Field = value;
            }
        }
        
        [XmlElementAttribute(Order=19)]
        public string additionalAmount1 {
            get {
                return this.additionalAmount1Field;
            }
            set {
                this.additionalAmount1Field = value;
            }
        }
        
        [XmlElementAttribute(Order=20)]
        public string additionalAmountType2 {
            get {
                return this.additionalAmountType2Field;
            }
            set {
                this.additionalAmountType2Field = value;
            }
        }
        
        [XmlElementAttribute(Order=21)]
        public string additionalAmount2 {
            get {
                return this.additionalAmount2Field;
            }
            set {
                this.additionalAmount2Field = value;
            }
        }
        
        [XmlElementAttribute(Order=22)]
        public string additionalAmountType3 {
            get {
                return this.additionalAmountType3Field;
            }
            set {
                this.additionalAmountType3Field = value;
            }
        }
        
        [XmlElementAttribute(Order=23)]
        public string additionalAmount3 {
            get {
                return this.additionalAmount3Field;
            }
            set {
                this.additionalAmount3Field = value;
            }
        }
        
        [XmlElementAttribute(Order=24)]
        public string additionalAmountType4 {
            get {
                return this.additionalAmountType4Field;
            }
            set {
                this.additionalAmountType4Field = value;
            }
        }
        
        [XmlElementAttribute(Order=25)]
        public string additionalAmount4 {
            get {
                return this.additionalAmount4Field;
            }
            set {
                this.additionalAmount4Field = value;
            }
        }
        
        [XmlElementAttribute(Order=26)]
        public string serviceFeeAmount {
            get {
                return this.serviceFeeAmountField;
            }
            set {
                this.serviceFeeAmountField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class ShipTo {
        
        private string titleField;
        
        private string firstNameField;
        
        private string middleNameField;
        
        private string lastNameField;
        
        private string suffixField;
        
        private string street1Field;
        
        private string street2Field;
        
        private string street3Field;
        
        private string street4Field;
        
        private string cityField;
        
        private string countyField;
        
        private string stateField;
        
        private string postalCodeField;
        
        private string countryField;
        
        private string companyField;
        
        private string phoneNumberField;
        
        private string emailField;
        
        private string shippingMethodField;
        
        private string nameField;
        
        private string idField;
        
        private string addressVerificationStatusField;

        [XmlElementAttribute(Order=0)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string middleName {
            get {
                return this.middleNameField;
            }
            set {
                this.middleNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public string suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public string street1 {
            get {
                return this.street1Field;
            }
            set {
                this.street1Field = value;
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public string street2 {
            get {
                return this.street2Field;
            }
            set {
                this.street2Field = value;
            }
        }
        
        [XmlElementAttribute(Order=7)]
        public string street3 {
            get {
                return this.street3Field;
            }
            set {
                this.street3Field = value;
            }
        }
        
        [XmlElementAttribute(Order=8)]
        public string street4 {
            get {
                return this.street4Field;
            }
            set {
                this.street4Field = value;
            }
        }
        
        [XmlElementAttribute(Order=9)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [XmlElementAttribute(Order=10)]
        public string county {
            get {
                return this.countyField;
            }
            set {
                this.countyField = value;
            }
        }
        
        [XmlElementAttribute(Order=11)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [XmlElementAttribute(Order=12)]
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        
        [XmlElementAttribute(Order=13)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        [XmlElementAttribute(Order=14)]
        public string company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        [XmlElementAttribute(Order=15)]
        public string phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        [XmlElementAttribute(Order=16)]
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [XmlElementAttribute(Order=17)]
        public string shippingMethod {
            get {
                return this.shippingMethodField;
            }
            set {
                this.shippingMethodField = value;
            }
        }
        
        [XmlElementAttribute(Order=18)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlElementAttribute(Order=19)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlElementAttribute(Order=20)]
        public string addressVerificationStatus {
            get {
                return this.addressVerificationStatusField;
            }
            set {
                this.addressVerificationStatusField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class JPO {
        
        private string paymentMethodField;
        
        private string bonusAmountField;
        
        private string bonusesField;
        
        private string installmentsField;
        
        private string firstBillingMonthField;
        
        private string jccaTerminalIDField;
        
        private string issuerMessageField;

        [XmlElementAttribute(DataType="integer", Order=0)]
        public string paymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string bonusAmount {
            get {
                return this.bonusAmountField;
            }
            set {
                this.bonusAmountField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=2)]
        public string bonuses {
            get {
                return this.bonusesField;
            }
            set {
                this.bonusesField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string installments {
            get {
                return this.installmentsField;
            }
            set {
                this.installmentsField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=4)]
        public string firstBillingMonth {
            get {
                return this.firstBillingMonthField;
            }
            set {
                this.firstBillingMonthField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=5)]
        public string jccaTerminalID {
            get {
                return this.jccaTerminalIDField;
            }
            set {
                this.jccaTerminalIDField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=6)]
        public string issuerMessage {
            get {
                return this.issuerMessageField;
            }
            set {
                this.issuerMessageField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class Card {
        
        private string fullNameField;
        
        private string accountNumberField;
        
        private string expirationMonthField;
        
        private string expirationYearField;
        
        private string cvIndicatorField;
        
        private string cvNumberField;
        
        private string cardTypeField;
        
        private string issueNumberField;
        
        private string startMonthField;
        
        private string startYearField;
        
        private string pinField;
        
        private string accountEncoderIDField;
        
        private string binField;
        
        private string encryptedDataField;
        
        private string suffixField;
        
        private string prefixField;

        [XmlElementAttribute(Order=0)]
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=2)]
        public string expirationMonth {
            get {
                return this.expirationMonthField;
            }
            set {
                this.expirationMonthField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string expirationYear {
            get {
                return this.expirationYearField;
            }
            set {
                this.expirationYearField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public string cvIndicator {
            get {
                return this.cvIndicatorField;
            }
            set {
                this.cvIndicatorField = value;
            }
        }
        
        [XmlElementAttribute(Order=5)]
        public string cvNumber {
            get {
                return this.cvNumberField;
            }
            set {
                this.cvNumberField = value;
            }
        }
        
        [XmlElementAttribute(Order=6)]
        public string cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [XmlElementAttribute(Order=7)]
        public string issueNumber {
            get {
                return this.issueNumberField;
            }
            set {
                this.issueNumberField = value;
            }
        }

        [XmlElementAttribute(DataType="integer", Order=8)]
        public string startMonth {
            get {
                return this.startMonthField;
            }
            set {
                this.startMonthField = value;
            }
        }
        
        [XmlElementAttribute(DataType="integer", Order=9)]
        public string startYear {
            get {
                return this.startYearField;
            }
            set {
                this.startYearField = value;
            }
        }
        
        [XmlElementAttribute(Order=10)]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        [XmlElementAttribute(Order=11)]
        public string accountEncoderID {
            get {
                return this.accountEncoderIDField;
            }
            set {
                this.accountEncoderIDField = value;
            }
        }
        
        [XmlElementAttribute(Order=12)]
        public string bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        [XmlElementAttribute(Order=13)]
        public string encryptedData {
            get {
                return this.encryptedDataField;
            }
            set {
                this.encryptedDataField = value;
            }
        }
        
        [XmlElementAttribute(Order=14)]
        public string suffix {
            get {
                return this.suffixField;
            }
            set {
                this.suffixField = value;
            }
        }
        
        [XmlElementAttribute(Order=15)]
        public string prefix {
            get {
                return this.prefixField;
            }
            set {
                this.prefixField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PaymentNetworkToken {
        
        private string requestorIDField;
        
        private string transactionTypeField;
        
        private string assuranceLevelField;
        
        private string accountStatusField;
        
        private string originalCardCategoryField;

        [XmlElementAttribute(Order=0)]
        public string requestorID {
            get {
                return this.requestorIDField;
            }
            set {
                this.requestorIDField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        [XmlElementAttribute(Order=2)]
        public string assuranceLevel {
            get {
                return this.assuranceLevelField;
            }
            set {
                this.assuranceLevelField = value;
            }
        }
        
        [XmlElementAttribute(Order=3)]
        public string accountStatus {
            get {
                return this.accountStatusField;
            }
            set {
                this.accountStatusField = value;
            }
        }
        
        [XmlElementAttribute(Order=4)]
        public string originalCardCategory {
            get {
                return this.originalCardCategoryField;
            }
            set {
                this.originalCardCategoryField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class Wallet {
        
        private string typeField;

        [XmlElementAttribute(Order=0)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class PromotionGroup {
        
        private string subtotalAmountField;
        
        private string taxRateField;
        
        private string idField;

        [XmlElementAttribute(Order=0)]
        public string subtotalAmount {
            get {
                return this.subtotalAmountField;
            }
            set {
                this.subtotalAmountField = value;
            }
        }
        
        [XmlElementAttribute(Order=1)]
        public string taxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
            }
        }
        
        [XmlAttributeAttribute(DataType="integer")]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class DecryptVisaCheckoutDataService {
        private string runField;
        [XmlAttributeAttribute()]
        public string run
        {
            get
            {
                return this.runField;
            }
            set
            {
                this.runField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class VC {
        private string orderIDField;
        [XmlElementAttribute(Order=0)]
        public string orderID
        {
            get
            {
                return this.orderIDField;
            }
            set
            {
                this.orderIDField = value;
            }
        }
    }
}
