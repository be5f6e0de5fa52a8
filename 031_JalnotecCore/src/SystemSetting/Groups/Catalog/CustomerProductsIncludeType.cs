/*
 * Tri-state catalog setting; True is 0, so an unset value reads True.
 */
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum CustomerProductsIncludeType
    {
        True = 0,
        False = 1,

        Ignore = 2
    }
}
