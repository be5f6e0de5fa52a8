/*
 * Declares user profile helpers: adding, checking and removing roles by name for a user name,
 * inserting a profile, quote permissions, and whether a profile may use a website. AddRoleToUser
 * and RemoveRole take the user's current roles as an IList of RoleDto. IsAllowedForWebsite takes
 * either the website DTO or only its id.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface IUserProfileUtilities : IDependency
    {
        void AddRoleToUser(IList<RoleDto> userRoles, string roleName, string userName);

        bool HasRole(string roleName, string userName);

        void RemoveRole(IList<RoleDto> userRoles, string roleName, string userName);

        void Insert(UserProfile userProfile);

        bool CanRequestQuote();

        bool CanViewQuote(CustomerOrder quote);

        bool IsAllowedForWebsite(IUserProfile userProfile, IWebsite website);

        bool IsAllowedForWebsite(IUserProfile userProfile, Guid websiteId);
    }
}
