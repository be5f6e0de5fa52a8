/*
 * Choice of which brands to show: random ones or selected ones.
 */
namespace Jalnotec.Brands.Content
{
    public enum BrandsToDisplayType
    {
        Random,
        SelectBrands
    }
}
