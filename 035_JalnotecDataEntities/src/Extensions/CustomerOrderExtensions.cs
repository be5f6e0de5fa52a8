/*
 * Formats the ship-to fields of a pick-up order as one comma-separated address. Any other order
 * gets an empty string.
 */
using Jalnotec.Core.Interfaces.EnumTypes;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class CustomerOrderExtensions
    {
        public static string GetWarehouseFullAddress(this CustomerOrder customerOrder)
        {
            if (customerOrder == null || !customerOrder.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()))
            {
                return string.Empty;
            }

            // A blank STAddress2 is dropped together with its comma, while the other blank parts
            // still leave their commas.
            return customerOrder.STCompanyName + ", " + customerOrder.STAddress1 + ", " + (customerOrder.STAddress2.IsBlank() ? string.Empty : customerOrder.STAddress2 + ", ") + customerOrder.STCity + ", " + customerOrder.STState + ", " + customerOrder.STPostalCode;
        }
    }
}
