/*
 * Declares building a PunchOutSession from setup-request XML text and the current domain.
 */
using Jalnotec.Data.Entities;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSetupRequestParser
    {
        PunchOutSession CreatePunchOutSessionFromXml(string punchOutSetupRequest, string currentDomain);
    }
}
