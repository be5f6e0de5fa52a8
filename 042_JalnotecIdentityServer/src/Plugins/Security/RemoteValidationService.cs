// Stand-in for the remote sign-in check: user names that an outside sign-in service manages would be
// checked there. That service is not rebuilt, so no user name is remotely managed and every user is
// checked against the local user store.
namespace Jalnotec.Plugins.Security
{
    public class RemoteValidationService
    {
        public bool IsRemotelyManagedUserName(string userName)
        {
            return false;
        }

        public RemoteValidationResult ValidateUser(string userName, string password)
        {
            return new RemoteValidationResult();
        }

        public void UpdateUserProfile(string userName, string password)
        {
        }
    }

    public class RemoteValidationResult
    {
        public bool WasSuccessful { get; set; }
    }
}
