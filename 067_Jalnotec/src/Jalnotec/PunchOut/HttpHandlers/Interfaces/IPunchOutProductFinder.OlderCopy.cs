/*
 * Looks up the product for one order request item within a CustomerOrder and returns a
 * PunchOutProductFinderResult.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutProductFinder
    {
        PunchOutProductFinderResult FindProduct(CustomerOrder customerOrder, PunchOutOrderRequestItemOut orderRequestLineOut);
    }
}
