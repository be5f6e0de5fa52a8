/*
 * Two fulfillment choices, Ship (0, the enum default) and PickUp (1).
 */
namespace Jalnotec.Core.Interfaces.EnumTypes
{
    public enum FulfillmentMethod
    {
        Ship = 0,
        PickUp = 1
    }
}
