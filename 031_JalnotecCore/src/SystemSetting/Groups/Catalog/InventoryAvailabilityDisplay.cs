/*
 * When inventory availability shows; Always is 0, the unset value.
 */
using Jalnotec.Core.SystemSetting;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum InventoryAvailabilityDisplay
    {
        Always = 0,

        Secure = 1,

        Never = 2
    }
}
