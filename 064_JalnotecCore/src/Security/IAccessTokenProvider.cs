/*
 * Issues an access token for a principal and checks whether a given token string validates.
 */
using System.Security.Principal;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Security
{
    public interface IAccessTokenProvider : IDependency
    {
        string GetAccessToken(IPrincipal user);

        bool ValidateAccessToken(string token);
    }
}
