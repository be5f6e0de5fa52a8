/*
 * Catalog list layouts: Table, List or Grid; Table is 0, the unset value.
 */
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum ProductListView
    {
        Table = 0,

        List = 1,

        Grid = 2
    }
}
