/*
 * Contract that processes an incoming PunchOutOrderRequest against a given PunchOutSession.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    using Jalnotec.Data.Entities;

    public interface IPunchOutCustomerOrderProcessor
    {
        void ProcessPunchOutOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest);
    }
}
