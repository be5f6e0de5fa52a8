namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://transaction.elementexpress.com")]
    public class Card {
        
        private string track1DataField;
        
        private string track2DataField;
        
        private string track3DataField;
        
        private string magneprintDataField;
        
        private string cardNumberField;
        
        private string truncatedCardNumberField;
        
        private string expirationMonthField;
        
        private string expirationYearField;
        
        private string cardholderNameField;
        
        private string cVVField;
        
        private string cAVVField;
        
        private string xIDField;
        
        private string pINBlockField;
        
        private string keySerialNumberField;
        
        private EncryptionFormat encryptedFormatField;
        
        private string encryptedTrack1DataField;
        
        private string encryptedTrack2DataField;
        
        private string encryptedCardDataField;
        
        private string cardDataKeySerialNumberField;
        
        private string aVSResponseCodeField;
        
        private string cVVResponseCodeField;
        
        private string cAVVResponseCodeField;
        
        private string cardLogoField;
        
        private string giftCardSecurityCodeField;
        
        private string alternateCardNumber1Field;
        
        private string alternateCardNumber2Field;
        
        private string alternateCardNumber3Field;
        
        private string secondaryCardNumberField;
        
        private string bINField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Track1Data {
            get {
                return this.track1DataField;
            }
            set {
                this.track1DataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Track2Data {
            get {
                return this.track2DataField;
            }
            set {
                this.track2DataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Track3Data {
            get {
                return this.track3DataField;
            }
            set {
                this.track3DataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MagneprintData {
            get {
                return this.magneprintDataField;
            }
            set {
                this.magneprintDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TruncatedCardNumber {
            get {
                return this.truncatedCardNumberField;
            }
            set {
                this.truncatedCardNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ExpirationMonth {
            get {
                return this.expirationMonthField;
            }
            set {
                this.expirationMonthField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ExpirationYear {
            get {
                return this.expirationYearField;
            }
            set {
                this.expirationYearField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CardholderName {
            get {
                return this.cardholderNameField;
            }
            set {
                this.cardholderNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CVV {
            get {
                return this.cVVField;
            }
            set {
                this.cVVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string CAVV {
            get {
                return this.cAVVField;
            }
            set {
                this.cAVVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string XID {
            get {
                return this.xIDField;
            }
            set {
                this.xIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PINBlock {
            get {
                return this.pINBlockField;
            }
            set {
                this.pINBlockField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string KeySerialNumber {
            get {
                return this.keySerialNumberField;
            }
            set {
                this.keySerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public EncryptionFormat EncryptedFormat {
            get {
                return this.encryptedFormatField;
            }
            set {
                this.encryptedFormatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string EncryptedTrack1Data {
            get {
                return this.encryptedTrack1DataField;
            }
            set {
                this.encryptedTrack1DataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string EncryptedTrack2Data {
            get {
                return this.encryptedTrack2DataField;
            }
            set {
                this.encryptedTrack2DataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string EncryptedCardData {
            get {
                return this.encryptedCardDataField;
            }
            set {
                this.encryptedCardDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string CardDataKeySerialNumber {
            get {
                return this.cardDataKeySerialNumberField;
            }
            set {
                this.cardDataKeySerialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string AVSResponseCode {
            get {
                return this.aVSResponseCodeField;
            }
            set {
                this.aVSResponseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string CVVResponseCode {
            get {
                return this.cVVResponseCodeField;
            }
            set {
                this.cVVResponseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string CAVVResponseCode {
            get {
                return this.cAVVResponseCodeField;
            }
            set {
                this.cAVVResponseCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string CardLogo {
            get {
                return this.cardLogoField;
            }
            set {
                this.cardLogoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string GiftCardSecurityCode {
            get {
                return this.giftCardSecurityCodeField;
            }
            set {
                this.giftCardSecurityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string AlternateCardNumber1 {
            get {
                return this.alternateCardNumber1Field;
            }
            set {
                this.alternateCardNumber1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string AlternateCardNumber2 {
            get {
                return this.alternateCardNumber2Field;
            }
            set {
                this.alternateCardNumber2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string AlternateCardNumber3 {
            get {
                return this.alternateCardNumber3Field;
            }
            set {
                this.alternateCardNumber3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string SecondaryCardNumber {
            get {
                return this.secondaryCardNumberField;
            }
            set {
                this.secondaryCardNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string BIN {
            get {
                return this.bINField;
            }
            set {
                this.bINField = value;
            }
        }
    }
}
