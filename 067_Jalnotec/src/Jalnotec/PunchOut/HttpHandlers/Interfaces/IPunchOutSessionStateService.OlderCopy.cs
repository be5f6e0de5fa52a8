/*
 * Declares handling of a session-state request from an HttpContext, returning a string.
 */
using System.Web;

namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutSessionStateService
    {
        string HandlePunchOutSessionStateRequest( HttpContext httpContext );
    }
}
