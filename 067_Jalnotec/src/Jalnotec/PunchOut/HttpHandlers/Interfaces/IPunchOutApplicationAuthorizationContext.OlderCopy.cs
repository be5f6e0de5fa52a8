/*
 * Contract that sets a security context for a user name, optionally persisting the session.
 */
namespace JalnoTec.PunchOut.HttpHandlers.Interfaces
{
    public interface IPunchOutApplicationAuthorizationContext
    {
        void SetSecurityContext(string userName, bool persistSession);
    }
}
