/*
 * Pairs a user id with one role, a list of VMI location ids, and a RemoveVmiPermissions flag.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

using Jalnotec.Core.WebApi;

    public class VmiUserModel : BaseModel
    {
        public System.Guid UserId { get; set; }

        public string Role { get; set; }

        public List<System.Guid> VmiLocationIds { get; set; }

        public bool RemoveVmiPermissions { get; set; }
    }
}
