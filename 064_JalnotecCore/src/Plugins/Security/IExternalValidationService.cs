/*
 * Declares an external user name and password check; its result's zero value, and so its default,
 * is UserNotHandled.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Security
{
    public enum ValidateUserResult
    {
        UserNotHandled = 0,
        Valid = 1,
        Invalid = 2,
        LockedOut = 3
    }

    public interface IExternalValidationService : IDependency
    {
        ValidateUserResult ValidateUser(string userName, string password);
    }
}
