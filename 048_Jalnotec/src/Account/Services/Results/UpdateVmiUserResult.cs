/*
 * Result of updating one VMI user: the user's id and profile, a role name, the VMI location ids,
 * and whether VMI permissions are removed.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System;
    using System.Collections.Generic;

    public class UpdateVmiUserResult : ResultBase
    {
        public Guid UserId { get; set; }

        public UserProfile UserProfile { get; set; }

        public string Role { get; set; }

        public List<Guid> VmiLocationIds { get; set; }

        public bool RemoveVmiPermissions { get; set; }
    }
}
