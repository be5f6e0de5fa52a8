/*
 * Carries the session, its PunchOutSessionAccess and RedirectUrl; SessionRequestMapper passes only
 * RedirectUrl on to the API model.
 */
namespace Jalnotec.PunchOut.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class SessionRequestResult : ResultBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public PunchOutSessionAccess PunchOutSessionAccess { get; set; }

        public string RedirectUrl { get; set; }
    }
}
