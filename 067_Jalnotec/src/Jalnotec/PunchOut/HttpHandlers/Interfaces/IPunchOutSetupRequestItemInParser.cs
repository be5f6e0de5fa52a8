/*
 * Reads item-in entries from setup XML into a punch-out session and returns that session.
 */
using Jalnotec.Data.Entities;
using System.Xml;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestItemInParser
    {
        PunchOutSession ParseItemsIns(PunchOutSession punchOutSession, XmlDocument xml);
    }
}
