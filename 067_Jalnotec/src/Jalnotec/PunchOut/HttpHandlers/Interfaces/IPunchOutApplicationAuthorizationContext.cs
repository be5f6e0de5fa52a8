/*
 * Sets the security context for a user name, optionally persisting the session.
 */
namespace Jalnotec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutApplicationAuthorizationContext
    {
        void SetSecurityContext(string userName, bool persistSession);
    }
}
