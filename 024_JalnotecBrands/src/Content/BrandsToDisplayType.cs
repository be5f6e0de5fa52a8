/*
 * How a brand gallery picks brands: random or hand-selected.
 */
namespace Jalnotec.Brands.Content
{
  public enum BrandsToDisplayType
  {
    Random = 0,
    SelectBrands = 1,
  }
}
