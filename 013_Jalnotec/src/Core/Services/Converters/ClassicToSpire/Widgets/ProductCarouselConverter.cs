/*
 * Converts classic product carousel widgets: it renames their settings to Spire field names and
 * reshapes two string values, leaving everything else to the generic widget converter.
 */
namespace Jalnotec.Core.Services.Converters.ClassicToSpire.Widgets
{
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ProductCarousel")]
    public class ProductCarouselConverter : GenericWidgetConverter
    {
        /// <summary>
        /// Some display settings are renamed to different meanings, e.g. NumberOfProductsToDisplay
        /// becomes maxNumberOfColumns and DisplayDescription becomes showTitle.
        /// </summary>
        protected override IDictionary<string, string> GetContentModelFieldNameMapping()
        {
            return new Dictionary<string, string>
            {
                { "DisplayTopSellersFrom", "displayProductsFrom" },
                { "RelatedProductsRelationship", "relatedProductType" },
                { "NumberOfProductsToDisplay", "maxNumberOfColumns" },
                { "DisplayThumbnailImage", "showImage" },
                { "DisplayDescription", "showTitle" },
                { "DisplayPartNumbers", "showPartNumbers" },
                { "DisplayPrice", "showPrice" },
                { "DisplayAddToCart", "showAddToCart" },
                { "DisplayAddToMyLists", "showAddToList" }
            };
        }

        /// <summary>
        /// CarouselType is camel-cased, and "WebCrossSells" is first shortened to "CrossSells" so
        /// that it matches the plain cross-sells value; DisplayTopSellersFrom is only camel-cased;
        /// other fields take the base value.
        /// </summary>
        protected override object GetContentModelFieldValue(ContentItemField itemField, ContentItem item)
        {
            if (itemField.FieldName == "CarouselType")
            {
                var value = itemField.StringValue;
                if (itemField.StringValue == "WebCrossSells")
                {
                    value = "CrossSells";
                }

                return value.ToCamelCase();
            }

            if (itemField.FieldName == "DisplayTopSellersFrom")
            {
                return itemField.StringValue.ToCamelCase();
            }

            return base.GetContentModelFieldValue(itemField, item);
        }
    }
}
