using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Dtos.Bazaarvoice {
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace="http://www.bazaarvoice.com/xs/PRR/ProductFeed/5.6")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    public class CategoryType {
        
        private string externalIdField;
        
        private string parentExternalIdField;
        
        private string nameField;
        
        private LocalizedStringType[] namesField;
        
        private string categoryPageUrlField;
        
        private LocalizedUrlType[] categoryPageUrlsField;
        
        private string categoryQAPageUrlField;
        
        private LocalizedUrlType[] categoryQAPageUrlsField;
        
        private string categoryStoriesPageUrlField;
        
        private LocalizedUrlType[] categoryStoriesPageUrlsField;
        
        private string reviewsPageTitleField;
        
        private LocalizedStringType[] reviewsPageTitlesField;
        
        private string reviewsPageMetaDescriptionField;
        
        private LocalizedStringType[] reviewsPageMetaDescriptionsField;
        
        private string productPageUrlPatternField;
        
        private LocalizedUrlType[] productPageUrlPatternsField;
        
        private AttributeType[] attributesField;
        
        private string imageUrlField;
        
        private LocalizedUrlType[] imageUrlsField;
        
        private bool removedField;
        
        private bool disabledField;
        
        public CategoryType() {
            this.removedField = false;
            this.disabledField = false;
        }
        
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        public string ParentExternalId {
            get {
                return this.parentExternalIdField;
            }
            set {
                this.parentExternalIdField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlArrayItem("Name", IsNullable=false)]
        public LocalizedStringType[] Names {
            get {
                return this.namesField;
            }
            set {
                this.namesField = value;
            }
        }
        
        [XmlElement(DataType="anyURI")]
        public string CategoryPageUrl {
            get {
                return this.categoryPageUrlField;
            }
            set {
                this.categoryPageUrlField = value;
            }
        }
        
        [XmlArrayItem("CategoryPageUrl", IsNullable=false)]
        public LocalizedUrlType[] CategoryPageUrls {
            get {
                return this.categoryPageUrlsField;
            }
            set {
                this.categoryPageUrlsField = value;
            }
        }
        
        [XmlElement(DataType="anyURI")]
        public string CategoryQAPageUrl {
            get {
                return this.categoryQAPageUrlField;
            }
            set {
                this.categoryQAPageUrlField = value;
            }
        }
        
        [XmlArrayItem("CategoryQAPageUrl", IsNullable=false)]
        public LocalizedUrlType[] CategoryQAPageUrls {
            get {
                return this.categoryQAPageUrlsField;
            }
            set {
                this.categoryQAPageUrlsField = value;
            }
        }
        
        [XmlElement(DataType="anyURI")]
        public string CategoryStoriesPageUrl {
            get {
                return this.categoryStoriesPageUrlField;
            }
            set {
                this.categoryStoriesPageUrlField = value;
            }
        }
        
        [XmlArrayItem("CategoryStoriesPageUrl", IsNullable=false)]
        public LocalizedUrlType[] CategoryStoriesPageUrls {
            get {
                return this.categoryStoriesPageUrlsField;
            }
            set {
                this.categoryStoriesPageUrlsField = value;
            }
        }
        
        public string ReviewsPageTitle {
            get {
                return this.reviewsPageTitleField;
            }
            set {
                this.reviewsPageTitleField = value;
            }
        }
        
        [XmlArrayItem("PageTitle", IsNullable=false)]
        public LocalizedStringType[] ReviewsPageTitles {
            get {
                return this.reviewsPageTitlesField;
            }
            set {
                this.reviewsPageTitlesField = value;
            }
        }
        
        public string ReviewsPageMetaDescription {
            get {
                return this.reviewsPageMetaDescriptionField;
            }
            set {
                this.reviewsPageMetaDescriptionField = value;
            }
        }
        
        [XmlArrayItem("MetaDescription", IsNullable=false)]
        public LocalizedStringType[] ReviewsPageMetaDescriptions {
            get {
                return this.reviewsPageMetaDescriptionsField;
            }
            set {
                this.reviewsPageMetaDescriptionsField = value;
            }
        }
        
        [XmlElement(DataType="anyURI")]
        public string ProductPageUrlPattern {
            get {
                return this.productPageUrlPatternField;
            }
            set {
                this.productPageUrlPatternField = value;
            }
        }
        
        [XmlArrayItem("ProductPageUrlPattern", IsNullable=false)]
        public LocalizedUrlType[] ProductPageUrlPatterns {
            get {
                return this.productPageUrlPatternsField;
            }
            set {
                this.productPageUrlPatternsField = value;
            }
        }
        
        [XmlArrayItem("Attribute", IsNullable=false)]
        public AttributeType[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
        
        [XmlElement(DataType="anyURI")]
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        [XmlArrayItem("ImageUrl", IsNullable=false)]
        public LocalizedUrlType[] ImageUrls {
            get {
                return this.imageUrlsField;
            }
            set {
                this.imageUrlsField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool removed {
            get {
                return this.removedField;
            }
            set {
                this.removedField = value;
            }
        }
        
        [XmlAttribute()]
        [DefaultValue(false)]
        public bool disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
            }
        }
    }
}
