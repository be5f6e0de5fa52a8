/*
 * Lists four product facet search kinds: brand, brand first character, product line, category.
 */
namespace Jalnotec.Core.Plugins.Search
{
    public enum ProductFacetSearchType
    {
        Brand,

        BrandFirstCharacter,

        ProductLine,

        Category,
    }
}
