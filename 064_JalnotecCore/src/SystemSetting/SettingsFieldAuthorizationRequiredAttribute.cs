using System;
using System.Linq;
using Jalnotec.Core.Context;

namespace Jalnotec.Core.SystemSetting
{
    /// <summary>
    /// Restricts a settings property to admin users holding at least one of the listed roles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SettingsFieldAuthorizationRequiredAttribute : Attribute
    {
        public string[] AllowedRoles { get; set; } = System.Array.Empty<string>();

        public bool IsUserAllowedAccess(IAdminContext adminContext)
        {
            // An empty role list grants access to nobody rather than to everyone.
            if (this.AllowedRoles.Length == 0)
            {
                return false;
            }

            // Role names must match exactly under the default string equality. For example,
            // "BRARETIA_System" does not match "braretia_system".
            return adminContext.Roles.Intersect(this.AllowedRoles).Any();
        }
    }
}
