/*
 * Lists tab placements; DisplayFirst is the zero, default value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum TabSortOrder
    {
        DisplayFirst,

        DisplayLast,
    }
}
