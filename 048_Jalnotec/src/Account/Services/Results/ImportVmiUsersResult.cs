/*
 * Result of importing VMI users for a bill-to: an update-permission flag, the import rows, and the
 * user profiles and VMI locations involved.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    public class ImportVmiUsersResult : ResultBase
    {
        public Customer BillTo { get; set; }

        public bool CanUpdateUsers { get; set; }

        public List<VmiUserImportDto> VmiUsers { get; set; }

        public IList<UserProfile> Users { get; set; }

        public IList<VmiLocation> VmiLocations { get; set; }
    }
}
