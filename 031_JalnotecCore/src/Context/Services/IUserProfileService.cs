/*
 * Declares user and admin profile lookups from one shared parameter type. It also declares storing
 * a remembered profile and reading it back without any parameter.
 */
using Jalnotec.Core.Context.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Context.Services
{
    public interface IUserProfileService : IDependency
    {
        UserProfile GetUserProfile(GetUserProfileParameter parameter);

        AdminUserProfile GetAdminUserProfile(GetUserProfileParameter parameter);

        void SetRememberedUserProfile(SetRememberedUserProfileParameter parameter);

        UserProfile GetRememberedUserProfile();
    }
}
