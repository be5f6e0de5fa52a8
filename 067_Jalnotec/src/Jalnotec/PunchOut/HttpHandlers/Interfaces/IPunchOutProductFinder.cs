/*
 * Looks up the product for one request item within a customer order, returning a finder result.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutProductFinder
    {
        PunchOutProductFinderResult FindProduct(CustomerOrder customerOrder,
            PunchOutOrderRequestItemOut orderRequestLineOut);
    }
}
