/*
 * Checks an order request against its CustomerOrder, and each request item against its OrderLine
 * and product-finder result; ValidateUnitOfMeasure returns a string for the item's unit of
 * measure.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutOrderRequestDataValidator
    {
        void Validate(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder);
        void Validate(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult);
        string ValidateUnitOfMeasure(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, OrderLine orderLine, PunchOutProductFinderResult productFinderResult);
    }
}
