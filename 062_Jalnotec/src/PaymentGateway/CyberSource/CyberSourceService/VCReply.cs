namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {

    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class VCReply {
        
        private string creationTimeStampField;
        
        private string alternateShippingAddressCountryCodeField;
        
        private string alternateShippingAddressPostalCodeField;
        
        private string vcAccountLoginNameField;
        
        private string vcAccountFirstNameField;
        
        private string vcAccountLastNameField;
        
        private string vcAccountEncryptedIDField;
        
        private string vcAccountEmailField;
        
        private string vcAccountMobilePhoneNumberField;
        
        private string merchantReferenceIDField;
        
        private string subtotalAmountField;
        
        private string shippingHandlingAmountField;
        
        private string taxAmountField;
        
        private string discountAmountField;
        
        private string giftWrapAmountField;
        
        private string uncategorizedAmountField;
        
        private string totalPurchaseAmountField;
        
        private string walletReferenceIDField;
        
        private string promotionCodeField;
        
        private string paymentInstrumentIDField;
        
        private string cardVerificationStatusField;
        
        private string issuerIDField;
        
        private string paymentInstrumentNickNameField;
        
        private string nameOnCardField;
        
        private string cardTypeField;
        
        private string cardGroupField;
        
        private VCCardArt cardArtField;
        
        private string riskAdviceField;
        
        private string riskScoreField;
        
        private string riskAdditionalDataField;
        
        private string avsCodeRawField;
        
        private string cvnCodeRawField;
        
        private string eciRawField;
        
        private string eciField;
        
        private string cavvField;
        
        private string veresEnrolledField;
        
        private string veresTimeStampField;
        
        private string paresEnrolledField;
        
        private string paresTimeStampField;
        
        private string xidField;
        
        private VCCustomData customDataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string creationTimeStamp {
            get {
                return this.creationTimeStampField;
            }
            set {
                this.creationTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string alternateShippingAddressCountryCode {
            get {
                return this.alternateShippingAddressCountryCodeField;
            }
            set {
                this.alternateShippingAddressCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string alternateShippingAddressPostalCode {
            get {
                return this.alternateShippingAddressPostalCodeField;
            }
            set {
                this.alternateShippingAddressPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string vcAccountLoginName {
            get {
                return this.vcAccountLoginNameField;
            }
            set {
                this.vcAccountLoginNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string vcAccountFirstName {
            get {
                return this.vcAccountFirstNameField;
            }
            set {
                this.vcAccountFirstNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string vcAccountLastName {
            get {
                return this.vcAccountLastNameField;
            }
            set {
                this.vcAccountLastNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string vcAccountEncryptedID {
            get {
                return this.vcAccountEncryptedIDField;
            }
            set {
                this.vcAccountEncryptedIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string vcAccountEmail {
            get {
                return this.vcAccountEmailField;
            }
            set {
                this.vcAccountEmailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string vcAccountMobilePhoneNumber {
            get {
                return this.vcAccountMobilePhoneNumberField;
            }
            set {
                this.vcAccountMobilePhoneNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string merchantReferenceID {
            get {
                return this.merchantReferenceIDField;
            }
            set {
                this.merchantReferenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string subtotalAmount {
            get {
                return this.subtotalAmountField;
            }
            set {
                this.subtotalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string shippingHandlingAmount {
            get {
                return this.shippingHandlingAmountField;
            }
            set {
                this.shippingHandlingAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string taxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string discountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string giftWrapAmount {
            get {
                return this.giftWrapAmountField;
            }
            set {
                this.giftWrapAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string uncategorizedAmount {
            get {
                return this.uncategorizedAmountField;
            }
            set {
                this.uncategorizedAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string totalPurchaseAmount {
            get {
                return this.totalPurchaseAmountField;
            }
            set {
                this.totalPurchaseAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string walletReferenceID {
            get {
                return this.walletReferenceIDField;
            }
            set {
                this.walletReferenceIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string promotionCode {
            get {
                return this.promotionCodeField;
            }
            set {
                this.promotionCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string paymentInstrumentID {
            get {
                return this.paymentInstrumentIDField;
            }
            set {
                this.paymentInstrumentIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string cardVerificationStatus {
            get {
                return this.cardVerificationStatusField;
            }
            set {
                this.cardVerificationStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string issuerID {
            get {
                return this.issuerIDField;
            }
            set {
                this.issuerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string paymentInstrumentNickName {
            get {
                return this.paymentInstrumentNickNameField;
            }
            set {
                this.paymentInstrumentNickNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string nameOnCard {
            get {
                return this.nameOnCardField;
            }
            set {
                this.nameOnCardField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string cardGroup {
            get {
                return this.cardGroupField;
            }
            set {
                this.cardGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public VCCardArt cardArt {
            get {
                return this.cardArtField;
            }
            set {
                this.cardArtField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string riskAdvice {
            get {
                return this.riskAdviceField;
            }
            set {
                this.riskAdviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string riskScore {
            get {
                return this.riskScoreField;
            }
            set {
                this.riskScoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string riskAdditionalData {
            get {
                return this.riskAdditionalDataField;
            }
            set {
                this.riskAdditionalDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string avsCodeRaw {
            get {
                return this.avsCodeRawField;
            }
            set {
                this.avsCodeRawField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string cvnCodeRaw {
            get {
                return this.cvnCodeRawField;
            }
            set {
                this.cvnCodeRawField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string eciRaw {
            get {
                return this.eciRawField;
            }
            set {
                this.eciRawField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string eci {
            get {
                return this.eciField;
            }
            set {
                this.eciField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string cavv {
            get {
                return this.cavvField;
            }
            set {
                this.cavvField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string veresEnrolled {
            get {
                return this.veresEnrolledField;
            }
            set {
                this.veresEnrolledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string veresTimeStamp {
            get {
                return this.veresTimeStampField;
            }
            set {
                this.veresTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string paresEnrolled {
            get {
                return this.paresEnrolledField;
            }
            set {
                this.paresEnrolledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string paresTimeStamp {
            get {
                return this.paresTimeStampField;
            }
            set {
                this.paresTimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string xid {
            get {
                return this.xidField;
            }
            set {
                this.xidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public VCCustomData customData {
            get {
                return this.customDataField;
            }
            set {
                this.customDataField = value;
            }
        }
    }
}
