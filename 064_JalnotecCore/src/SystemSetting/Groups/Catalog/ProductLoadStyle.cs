/*
 * Lists product loading styles; Pagination is the zero, default value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum ProductLoadStyle
    {
        Pagination,

        InfiniteScroll,

        LoadMore,
    }
}
