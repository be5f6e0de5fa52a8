/*
 * Declares issuing an access token string for an IPrincipal and checking whether a token string is
 * valid.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Security
{
    using System.Security.Principal;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IAccessTokenProvider : IDependency
    {
        string GetAccessToken(IPrincipal user);

        bool ValidateAccessToken(string token);
    }
}
