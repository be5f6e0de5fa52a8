/*
 * Contract that resolves currency for a CustomerOrder from an incoming PunchOutOrderRequest.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutCurrencyResolver
    {
        void ResolveCurrency(PunchOutOrderRequest punchOutOrderRequest, CustomerOrder customerOrder);
    }
}
