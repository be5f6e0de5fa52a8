namespace Jalnotec.PaymentGateway.CyberSource.CyberSourceService {

    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:schemas-cybersource-com:transaction-data-1.110")]
    public class InvoiceHeader {
        
        private string merchantDescriptorField;
        
        private string merchantDescriptorContactField;
        
        private string merchantDescriptorAlternateField;
        
        private string merchantDescriptorStreetField;
        
        private string merchantDescriptorCityField;
        
        private string merchantDescriptorStateField;
        
        private string merchantDescriptorPostalCodeField;
        
        private string merchantDescriptorCountryField;
        
        private string isGiftField;
        
        private string returnsAcceptedField;
        
        private string tenderTypeField;
        
        private string merchantVATRegistrationNumberField;
        
        private string purchaserOrderDateField;
        
        private string purchaserVATRegistrationNumberField;
        
        private string vatInvoiceReferenceNumberField;
        
        private string summaryCommodityCodeField;
        
        private string supplierOrderReferenceField;
        
        private string userPOField;
        
        private string costCenterField;
        
        private string purchaserCodeField;
        
        private string taxableField;
        
        private string amexDataTAA1Field;
        
        private string amexDataTAA2Field;
        
        private string amexDataTAA3Field;
        
        private string amexDataTAA4Field;
        
        private string invoiceDateField;
        
        private string totalTaxTypeCodeField;
        
        private string cardAcceptorRefNumberField;
        
        private string authorizedContactNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string merchantDescriptor {
            get {
                return this.merchantDescriptorField;
            }
            set {
                this.merchantDescriptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string merchantDescriptorContact {
            get {
                return this.merchantDescriptorContactField;
            }
            set {
                this.merchantDescriptorContactField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string merchantDescriptorAlternate {
            get {
                return this.merchantDescriptorAlternateField;
            }
            set {
                this.merchantDescriptorAlternateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string merchantDescriptorStreet {
            get {
                return this.merchantDescriptorStreetField;
            }
            set {
                this.merchantDescriptorStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string merchantDescriptorCity {
            get {
                return this.merchantDescriptorCityField;
            }
            set {
                this.merchantDescriptorCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string merchantDescriptorState {
            get {
                return this.merchantDescriptorStateField;
            }
            set {
                this.merchantDescriptorStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string merchantDescriptorPostalCode {
            get {
                return this.merchantDescriptorPostalCodeField;
            }
            set {
                this.merchantDescriptorPostalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string merchantDescriptorCountry {
            get {
                return this.merchantDescriptorCountryField;
            }
            set {
                this.merchantDescriptorCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string isGift {
            get {
                return this.isGiftField;
            }
            set {
                this.isGiftField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string returnsAccepted {
            get {
                return this.returnsAcceptedField;
            }
            set {
                this.returnsAcceptedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string tenderType {
            get {
                return this.tenderTypeField;
            }
            set {
                this.tenderTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string merchantVATRegistrationNumber {
            get {
                return this.merchantVATRegistrationNumberField;
            }
            set {
                this.merchantVATRegistrationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string purchaserOrderDate {
            get {
                return this.purchaserOrderDateField;
            }
            set {
                this.purchaserOrderDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string purchaserVATRegistrationNumber {
            get {
                return this.purchaserVATRegistrationNumberField;
            }
            set {
                this.purchaserVATRegistrationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string vatInvoiceReferenceNumber {
            get {
                return this.vatInvoiceReferenceNumberField;
            }
            set {
                this.vatInvoiceReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string summaryCommodityCode {
            get {
                return this.summaryCommodityCodeField;
            }
            set {
                this.summaryCommodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string supplierOrderReference {
            get {
                return this.supplierOrderReferenceField;
            }
            set {
                this.supplierOrderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string userPO {
            get {
                return this.userPOField;
            }
            set {
                this.userPOField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string costCenter {
            get {
                return this.costCenterField;
            }
            set {
                this.costCenterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string purchaserCode {
            get {
                return this.purchaserCodeField;
            }
            set {
                this.purchaserCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string taxable {
            get {
                return this.taxableField;
            }
            set {
                this.taxableField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string amexDataTAA1 {
            get {
                return this.amexDataTAA1Field;
            }
            set {
                this.amexDataTAA1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string amexDataTAA2 {
            get {
                return this.amexDataTAA2Field;
            }
            set {
                this.amexDataTAA2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string amexDataTAA3 {
            get {
                return this.amexDataTAA3Field;
            }
            set {
                this.amexDataTAA3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string amexDataTAA4 {
            get {
                return this.amexDataTAA4Field;
            }
            set {
                this.amexDataTAA4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string invoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string totalTaxTypeCode {
            get {
                return this.totalTaxTypeCodeField;
            }
            set {
                this.totalTaxTypeCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string cardAcceptorRefNumber {
            get {
                return this.cardAcceptorRefNumberField;
            }
            set {
                this.cardAcceptorRefNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string authorizedContactName {
            get {
                return this.authorizedContactNameField;
            }
            set {
                this.authorizedContactNameField = value;
            }
        }
    }
}
