/*
 * Carries a role's id, name and read-only flag as plain settable properties.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Security
{
    using System;

    public class RoleDto
    {
        public Guid Id { get; set; }

        public string RoleName { get; set; }

        public bool IsReadonly { get; set; }
    }
}
