/*
 * Fills an order request from order message XML and the current domain, returning it.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestParser
    {
        PunchOutOrderRequest CreatePunchOutOrderMessageFromXml(PunchOutOrderRequest orderRequest, string punchOutOrderMessage, string currentDomain);
    }
}
