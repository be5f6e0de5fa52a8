/*
 * Records a typed message against a whole order request or a single request item;
 * PunchOutOrderRequestMessageLogger implements it with one database insert per call.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Punchout.Enums;

namespace Jalnotec.Punchout.HttpHandlers.Interfaces
{
    public interface IPunchOutOrderRequestMessageLogger
    {
        void AddPunchOutOrderRequestMessage(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestMessageType messageType, string message);

        void AddPunchOutOrderRequestItemOutMessage(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType messageType, string message);
    }
}
