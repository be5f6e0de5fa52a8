namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Bazaarvoice
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    [System.Xml.Serialization.XmlRootAttribute("Feed", Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6", IsNullable=false)]
    public class FeedType {
        
        private BrandType[] brandsField;
        
        private CategoryType[] categoriesField;
        
        private ProductType[] productsField;
        
        private string nameField;
        
        private System.DateTime extractDateField;
        
        private bool incrementalField;
        
        private bool supplementalField;

        private bool supplementalFieldSpecified;

        private string generatorField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Brand", IsNullable=false)]
        public BrandType[] Brands {
            get {
                return this.brandsField;
            }
            set {
                this.brandsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Category", IsNullable=false)]
        public CategoryType[] Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Product", IsNullable=false)]
        public ProductType[] Products {
            get {
                return this.productsField;
            }
            set {
                this.productsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime extractDate {
            get {
                return this.extractDateField;
            }
            set {
                this.extractDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool incremental {
            get {
                return this.incrementalField;
            }
            set {
                this.incrementalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool supplemental {
            get {
                return this.supplementalField;
            }
            set {
                this.supplementalField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementalSpecified {
            get {
                return this.supplementalFieldSpecified;
            }
            set {
                this.supplementalFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string generator {
            get {
                return this.generatorField;
            }
            set {
                this.generatorField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    public class BrandType {
        
        private string nameField;
        
        private LocalizedStringType[] namesField;
        
        private string externalIdField;
        
        private AttributeType[] attributesField;
        
        private bool removedField;
        
        private bool disabledField;

        public BrandType() {
            this.removedField = false;
            this.disabledField = false;
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", IsNullable=false)]
        public LocalizedStringType[] Names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }

        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable=false)]
        public AttributeType[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool removed {
            get {
                return this.removedField;
            }
            set {
                this.removedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    public class ProductType {
        
        private string externalIdField;
        
        private string nameField;
        
        private LocalizedStringType[] namesField;
        
        private string descriptionField;
        
        private LocalizedStringType[] descriptionsField;
        
        private string brandExternalIdField;
        
        private BrandType brandField;
        
        private AttributeType[] attributesField;
        
        private string categoryExternalIdField;
        
        private string categoryNameField;
        
        private string[] categoryPathField;
        
        private string productPageUrlField;
        
        private LocalizedUrlType[] productPageUrlsField;
        
        private string productReviewsPageUrlField;
        
        private LocalizedUrlType[] productReviewsPageUrlsField;
        
        private string productQAPageUrlField;
        
        private LocalizedUrlType[] productQAPageUrlsField;
        
        private string productStoriesPageUrlField;
        
        private LocalizedUrlType[] productStoriesPageUrlsField;
        
        private string reviewsPageTitleField;
        
        private LocalizedStringType[] reviewsPageTitlesField;
        
        private string reviewsPageMetaDescriptionField;
        
        private LocalizedStringType[] reviewsPageMetaDescriptionsField;
        
        private string imageUrlField;
        
        private LocalizedUrlType[] imageUrlsField;
        
        private string[] modelNumbersField;
        
        private string[] manufacturerPartNumbersField;
        
        private string[] eANsField;
        
        private string[] uPCsField;
        
        private string[] iSBNsField;
        
        private bool removedField;
        
        private bool disabledField;

        public ProductType() {
            this.removedField = false;
            this.disabledField = false;
        }

        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Name", IsNullable=false)]
        public LocalizedStringType[] Names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }

        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Description", IsNullable=false)]
        public LocalizedStringType[] Descriptions {
            get {
                return this.descriptionsField;
            }
            set {
                this.descriptionsField = value;
            }
        }

        /// <remarks/>
        public string BrandExternalId {
            get {
                return this.brandExternalIdField;
            }
            set {
                this.brandExternalIdField = value;
            }
        }

        /// <remarks/>
        public BrandType Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable=false)]
        public AttributeType[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }

        /// <remarks/>
        public string CategoryExternalId {
            get {
                return this.categoryExternalIdField;
            }
            set {
                this.categoryExternalIdField = value;
            }
        }

        /// <remarks/>
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CategoryName", IsNullable=false)]
        public string[] CategoryPath {
            get {
                return this.categoryPathField;
            }
            set {
                this.categoryPathField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ProductPageUrl {
            get {
                return this.productPageUrlField;
            }
            set {
                this.productPageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductPageUrl", IsNullable=false)]
        public LocalizedUrlType[] ProductPageUrls {
            get {
                return this.productPageUrlsField;
            }
            set {
                this.productPageUrlsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ProductReviewsPageUrl {
            get {
                return this.productReviewsPageUrlField;
            }
            set {
                this.productReviewsPageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductReviewsPageUrl", IsNullable=false)]
        public LocalizedUrlType[] ProductReviewsPageUrls {
            get {
                return this.productReviewsPageUrlsField;
            }
            set {
                this.productReviewsPageUrlsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ProductQAPageUrl {
            get {
                return this.productQAPageUrlField;
            }
            set {
                this.productQAPageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductQAPageUrl", IsNullable=false)]
        public LocalizedUrlType[] ProductQAPageUrls {
            get {
                return this.productQAPageUrlsField;
            }
            set {
                this.productQAPageUrlsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ProductStoriesPageUrl {
            get {
                return this.productStoriesPageUrlField;
            }
            set {
                this.productStoriesPageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ProductStoriesPageUrl", IsNullable=false)]
        public LocalizedUrlType[] ProductStoriesPageUrls {
            get {
                return this.productStoriesPageUrlsField;
            }
            set {
                this.productStoriesPageUrlsField = value;
            }
        }

        /// <remarks/>
        public string ReviewsPageTitle {
            get {
                return this.reviewsPageTitleField;
            }
            set {
                this.reviewsPageTitleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("PageTitle", IsNullable=false)]
        public LocalizedStringType[] ReviewsPageTitles {
            get {
                return this.reviewsPageTitlesField;
            }
            set {
                this.reviewsPageTitlesField = value;
            }
        }

        /// <remarks/>
        public string ReviewsPageMetaDescription {
            get {
                return this.reviewsPageMetaDescriptionField;
            }
            set {
                this.reviewsPageMetaDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("MetaDescription", IsNullable=false)]
        public LocalizedStringType[] ReviewsPageMetaDescriptions {
            get {
                return this.reviewsPageMetaDescriptionsField;
            }
            set {
                this.reviewsPageMetaDescriptionsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ImageUrl", IsNullable=false)]
        public LocalizedUrlType[] ImageUrls {
            get {
                return this.imageUrlsField;
            }
            set {
                this.imageUrlsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ModelNumber", IsNullable=false)]
        public string[] ModelNumbers {
            get {
                return this.modelNumbersField;
            }
            set {
                this.modelNumbersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ManufacturerPartNumber", IsNullable=false)]
        public string[] ManufacturerPartNumbers {
            get {
                return this.manufacturerPartNumbersField;
            }
            set {
                this.manufacturerPartNumbersField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("EAN", IsNullable=false)]
        public string[] EANs {
            get {
                return this.eANsField;
            }
            set {
                this.eANsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("UPC", IsNullable=false)]
        public string[] UPCs {
            get {
                return this.uPCsField;
            }
            set {
                this.uPCsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ISBN", IsNullable=false)]
        public string[] ISBNs {
            get {
                return this.iSBNsField;
            }
            set {
                this.iSBNsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool removed {
            get {
                return this.removedField;
            }
            set {
                this.removedField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    public class OptionalLocalizedUrlType {
        
        private string localeField;
        
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    public class LocalizedUrlType {
        
        private string localeField;
        
        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
