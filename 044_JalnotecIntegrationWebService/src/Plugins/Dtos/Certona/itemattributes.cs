namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Certona
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class itemattributes
    {

        private string nameField;

        private string descriptionField;

        private string detailURLField;

        private string currencycodeField;

        private string listpriceField;

        private string minlistpriceField;

        private string maxlistpriceField;

        private string salepriceField;

        private string minsalepriceField;

        private string maxsalepriceField;

        private string costField;

        private string availableinventoryField;

        private @bool instockField;

        private bool instockFieldSpecified;

        private string brandidField;

        private string keywordsField;

        private @bool newflagField;

        private bool newflagFieldSpecified;

        private string ratingField;

        private string totalreviewcountField;

        private @bool clearanceField;

        private bool clearanceFieldSpecified;

        private @bool onsaleField;

        private bool onsaleFieldSpecified;

        private string creationdateField;

        private @bool disableField;

        private bool disableFieldSpecified;

        private string colorField;

        private string sizeField;

        private string genderField;

        private @bool onlineonlyField;

        private bool onlineonlyFieldSpecified;

        private @bool dropshipField;

        private bool dropshipFieldSpecified;

        private string bundlecodeField;

        private string productreplacementField;

        private string collectionnameField;

        private string typeField;

        private string parentidField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string detailURL {
            get {
                return this.detailURLField;
            }
            set {
                this.detailURLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string currencycode {
            get {
                return this.currencycodeField;
            }
            set {
                this.currencycodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string listprice {
            get {
                return this.listpriceField;
            }
            set {
                this.listpriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minlistprice {
            get {
                return this.minlistpriceField;
            }
            set {
                this.minlistpriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxlistprice {
            get {
                return this.maxlistpriceField;
            }
            set {
                this.maxlistpriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saleprice {
            get {
                return this.salepriceField;
            }
            set {
                this.salepriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string minsaleprice {
            get {
                return this.minsalepriceField;
            }
            set {
                this.minsalepriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string maxsaleprice {
            get {
                return this.maxsalepriceField;
            }
            set {
                this.maxsalepriceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string availableinventory {
            get {
                return this.availableinventoryField;
            }
            set {
                this.availableinventoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool instock {
            get {
                return this.instockField;
            }
            set {
                this.instockField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool instockSpecified {
            get {
                return this.instockFieldSpecified;
            }
            set {
                this.instockFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string brandid {
            get {
                return this.brandidField;
            }
            set {
                this.brandidField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool newflag {
            get {
                return this.newflagField;
            }
            set {
                this.newflagField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool newflagSpecified {
            get {
                return this.newflagFieldSpecified;
            }
            set {
                this.newflagFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string totalreviewcount {
            get {
                return this.totalreviewcountField;
            }
            set {
                this.totalreviewcountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool clearance {
            get {
                return this.clearanceField;
            }
            set {
                this.clearanceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clearanceSpecified {
            get {
                return this.clearanceFieldSpecified;
            }
            set {
                this.clearanceFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool onsale {
            get {
                return this.onsaleField;
            }
            set {
                this.onsaleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onsaleSpecified {
            get {
                return this.onsaleFieldSpecified;
            }
            set {
                this.onsaleFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string creationdate {
            get {
                return this.creationdateField;
            }
            set {
                this.creationdateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool disable {
            get {
                return this.disableField;
            }
            set {
                this.disableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool disableSpecified {
            get {
                return this.disableFieldSpecified;
            }
            set {
                this.disableFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool onlineonly {
            get {
                return this.onlineonlyField;
            }
            set {
                this.onlineonlyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool onlineonlySpecified {
            get {
                return this.onlineonlyFieldSpecified;
            }
            set {
                this.onlineonlyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public @bool dropship {
            get {
                return this.dropshipField;
            }
            set {
                this.dropshipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dropshipSpecified {
            get {
                return this.dropshipFieldSpecified;
            }
            set {
                this.dropshipFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bundlecode {
            get {
                return this.bundlecodeField;
            }
            set {
                this.bundlecodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string productreplacement {
            get {
                return this.productreplacementField;
            }
            set {
                this.productreplacementField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string collectionname {
            get {
                return this.collectionnameField;
            }
            set {
                this.collectionnameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parentid {
            get {
                return this.parentidField;
            }
            set {
                this.parentidField = value;
            }
        }
    }
}
