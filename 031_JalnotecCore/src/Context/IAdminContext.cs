/*
 * Admin-side user context: roles, role checks, console access checks, and the admin user profile.
 */
namespace Jalnotec.Core.Context
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    public interface IAdminContext : IDependency
    {
        IList<string> Roles { get; }

        bool IsUserInRole(string roleName);

        bool UserIsAllowedInConsole();

        /// <summary>
        /// Checks a given set of roles, not necessarily the current user's.
        /// </summary>
        bool RolesAllowConsoleAccess(IEnumerable<string> roles);

        AdminUserProfile UserProfile { get; }
    }
}
