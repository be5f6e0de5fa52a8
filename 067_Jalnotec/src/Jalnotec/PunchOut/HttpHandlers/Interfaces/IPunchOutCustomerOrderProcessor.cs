/*
 * Processes an order request within its punch-out session; with a void return, any outcome is a
 * side effect.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutCustomerOrderProcessor
    {
        void ProcessPunchOutOrder(PunchOutSession punchOutSession, PunchOutOrderRequest punchOutOrderRequest);
    }
}
