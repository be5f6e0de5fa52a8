/*
 * Holds the lower-case field names used as keys in the product search index, grouped into product
 * identity, categories, filters, customers, pricing, websites and content. They are plain string
 * constants, so callers name a field by constant instead of repeating the literal.
 */
namespace Jalnotec.Plugins.ProductSearch
{
    /// <summary>
    /// This class defines the search fields and returns all of the search fields, can not be changed with out re-indexing
    /// </summary>
    public class SearchFields
    {
        public const string Id = "id";
        public const string LanguageCode = "languagecode";
        public const string Name = "name";
        /// <summary>
        /// Stored as a separate key beside Name with a _case suffix; ErpNumberCase follows the same
        /// pattern.
        /// </summary>
        public const string NameCase = "name_case";
        public const string ErpNumber = "erpnumber";
        public const string ErpNumberCase = "erpnumber_case";
        public const string ProductId = "productid";
        public const string ShortDescription = "shortdescription";
        /// <summary>
        /// A key of its own beside ShortDescription, told apart by the _sort suffix.
        /// </summary>
        public const string ShortDescriptionSort = "shortdescription_sort";
        public const string ManufacturerItem = "manufactureritem";
        public const string MediumImagePath = "mediumimagepath";
        public const string SmallImagePath = "smallimagepath";
        public const string UnitOfMeasure = "unitofmeasure";
        public const string SearchLookup = "searchlookup";
        public const string RestrictionGroupId = "restrictiongroupid";

        /// <summary>
        /// Category keys: ids, tree and names kept as three separate fields.
        /// </summary>
        public const string Categories = "categories";
        public const string CategoryTree = "categorytree";
        public const string CategoryNames = "categorynames";

        /// <summary>
        /// Filter keys, split into ids and names like the category keys.
        /// </summary>
        public const string Filters = "filters";
        public const string FilterNames = "filternames";

        public const string Customers = "customers";

        /// <summary>
        /// PriceFacet is its own key beside Price; the basic sale price comes with start and end
        /// date keys.
        /// </summary>
        public const string Price = "price";
        public const string PriceFacet = "pricefacet";
        public const string BasicListPrice = "basiclistprice";
        public const string BasicSalePrice = "basicsaleprice";
        public const string ShippingWeight = "shippingweight";
        public const string BasicSaleStartDate = "basicsalestartdate";
        public const string BasicSaleEndDate = "basicsaleenddate";

        /// <summary>
        /// Website and customer-name keys.
        /// </summary>
        public const string Websites = "websites";
        public const string CustomerNames = "customernames";

        public const string SortOrder = "sortorder";
        public const string StyledChildren = "styledchildren";

        public const string Content = "content";
        public const string Specifications = "specifications";
        /// <summary>
        /// The constant name differs from its value: ProductUrlSegment maps to urlsegment, not
        /// producturlsegment.
        /// </summary>
        public const string ProductUrlSegment = "urlsegment";
        public const string ModifiedOn = "modifiedon";
    }
}
