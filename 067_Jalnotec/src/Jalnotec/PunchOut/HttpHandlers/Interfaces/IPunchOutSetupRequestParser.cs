/*
 * Builds a punch-out session from setup request XML and the current domain.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestParser
    {
        PunchOutSession CreatePunchOutSessionFromXml(string punchOutSetupRequest, string currentDomain);
    }
}
