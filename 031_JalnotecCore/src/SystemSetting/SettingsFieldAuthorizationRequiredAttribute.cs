/*
 * Restricts a setting property to admins who hold one of the listed roles.
 */
using System;

namespace Jalnotec.Core.SystemSetting
{
    using System.Linq;

    using Jalnotec.Core.Context;

    [AttributeUsage(AttributeTargets.Property)]
    public class SettingsFieldAuthorizationRequiredAttribute : Attribute
    {
        public string[] AllowedRoles { get; set; } = new string[] { };

        public bool IsUserAllowedAccess(IAdminContext adminContext)
        {
            // An empty role list throws rather than granting or denying access. Otherwise a single
            // role shared with the admin context is enough, and roles are compared
            // case-sensitively.
            if (!this.AllowedRoles.Any())
            {
                throw new ArgumentException("You must specify the roles that are allowed access to this system setting.", nameof(AllowedRoles));
            }

            return adminContext.Roles.Intersect(this.AllowedRoles).Any();
        }
    }
}
