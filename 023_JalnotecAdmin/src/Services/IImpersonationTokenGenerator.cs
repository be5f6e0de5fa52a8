/*
 * Checks whether a user profile can be impersonated on a website; it returns nothing, so no result
 * comes back through a return value.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IImpersonationTokenGenerator : IDependency
    {
        void VerifyUserCanBeImpersonated(UserProfile userToImpersonate, Website website);
    }
}
