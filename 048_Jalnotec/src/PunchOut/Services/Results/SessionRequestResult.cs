/*
 * Outcome of SessionRequest: the PunchOutSession, a PunchOutSessionAccess and a RedirectUrl
 * string.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Results
{
    public class SessionRequestResult : ResultBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public PunchOutSessionAccess PunchOutSessionAccess { get; set; }

        public string RedirectUrl { get; set; }
    }
}
