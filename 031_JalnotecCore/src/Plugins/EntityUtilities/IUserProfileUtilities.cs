/*
 * Declares user profile helpers for roles, inserting a profile, quote permission and website
 * access.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IUserProfileUtilities : IDependency
    {
        /// <summary>
        /// Adding and removing a role act on a supplied list of RoleDto along with the role and
        /// user names, while HasRole takes only the names.
        /// </summary>
        void AddRoleToUser(IList<RoleDto> userRoles, string roleName, string userName);

        bool HasRole(string roleName, string userName);

        void RemoveRole(IList<RoleDto> userRoles, string roleName, string userName);

        void Insert(UserProfile userProfile);

        bool CanRequestQuote();

        /// <summary>
        /// Website access can be checked against an IWebsite or against just its Guid id.
        /// </summary>
        bool IsAllowedForWebsite(UserProfile userProfile, IWebsite website);

        bool IsAllowedForWebsite(UserProfile userProfile, System.Guid websiteId);
    }
}
