/*
 * Declares a parser that takes a PunchOutSession and an XmlDocument and returns a PunchOutSession.
 */
using System.Xml;
using Jalnotec.Data.Entities;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestItemInParser
    {
        PunchOutSession ParseItemsIns(PunchOutSession punchOutSession, XmlDocument xml);
    }
}
