/*
 * Produces a string answer to a session-state request from an HttpContext.
 */
using System.Web;

namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSessionStateService
    {
        string HandlePunchOutSessionStateRequest(HttpContext httpContext);
    }
}
