/*
 * Validates an order request against its customer order, and each request item against its order
 * line and product-finder result; only the unit-of-measure check returns a string.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestDataValidator
    {
        void Validate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder);

        void Validate(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult);

        string ValidateUnitOfMeasure(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult);
    }
}
