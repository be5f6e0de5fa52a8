/*
 * Lists product list views; Table is the zero, default value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum ProductListView
    {
        Table,

        List,

        Grid,
    }
}
