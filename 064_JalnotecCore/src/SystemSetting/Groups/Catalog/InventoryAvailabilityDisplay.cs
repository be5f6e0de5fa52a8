/*
 * Lists inventory availability display modes; Always is the zero, default value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    public enum InventoryAvailabilityDisplay
    {
        Always,

        Secure,

        Never,
    }
}
