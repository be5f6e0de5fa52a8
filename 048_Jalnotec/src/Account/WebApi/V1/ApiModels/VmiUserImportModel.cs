/*
 * Holds one user's id with VMI location names and VMI roles, given as names rather than ids.
 */
namespace Jalnotec.Account.WebApi.V1.ApiModels
{
    using System.Collections.Generic;

using Jalnotec.Core.WebApi;

    public class VmiUserImportModel : BaseModel
    {
        public System.Guid UserId { get; set; }

        public List<string> VmiLocationNames { get; set; }

        public List<string> VmiRoles { get; set; }
    }
}
