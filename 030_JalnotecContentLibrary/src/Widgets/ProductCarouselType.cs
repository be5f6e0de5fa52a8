/*
 * Lists the product carousel kinds. ProductCarouselDropDownContentFieldAttribute filters these per
 * page and per setting.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using Jalnotec.WebFramework.Content.Attributes;

    [AllowEnumInTemplate]
    public enum ProductCarouselType
    {
        RecentlyViewed,

        RelatedProducts,

        WebCrossSells,

        CustomersAlsoPurchased,

        TopSellers,

        FeaturedCategory
    }
}
