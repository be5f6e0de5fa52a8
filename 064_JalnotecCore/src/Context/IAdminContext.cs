using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Context
{
    /// <summary>
    /// Scoped to the current admin user, unlike ISiteContext, which describes the storefront
    /// shopper.
    /// </summary>
    public interface IAdminContext : IDependency
    {
        /// <summary>
        /// The admin user's current roles
        /// </summary>
        IList<string> Roles { get; }

        /// <summary>
        /// Check if the current admin user is in a specified role
        /// </summary>
        /// <param name="roleName">The role name</param>
        /// <returns>true if user is in the specified role</returns>
        bool IsUserInRole(string roleName);

        /// <summary>
        /// Check if the current admin user has role that allow them to access the admin console
        /// </summary>
        /// <returns>true if user has a role that allows access</returns>
        bool UserIsAllowedInConsole();

        /// <summary>
        /// Check if the current admin user has a role that allow them to see Pii data
        /// </summary>
        /// <param name="userName">The admin user's username</param>
        /// <returns>true if user has a role that allows them to see Pii data</returns>
        [System.Obsolete("Replaced by CanUserSeePiiData")]
        bool IsUserInPiiRegions(string userName = null);

        /// <summary>
        /// Check if the current admin user has a role that allow them to see Pii data
        /// </summary>
        /// <param name="userName">The admin user's username</param>
        /// <returns>true if user has a role that allows them to see Pii data</returns>
        bool CanUserSeePiiData(string userName = null);

        /// <summary>
        /// Check if one of the given strings is a role that allows access to the admin console.
        /// </summary>
        /// <param name="roles">The roles to check</param>
        /// <returns>true if at least one of the given roles allows admin console access</returns>
        bool RolesAllowConsoleAccess(IEnumerable<string> roles);

        /// <summary>
        /// The admin user's profile
        /// </summary>
        AdminUserProfile UserProfile { get; }
    }
}
