/*
 * Holds the VMI locations affected by a batch removal; the collection starts null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class BatchRemoveVmiLocationResult : ResultBase
    {
        public ICollection<VmiLocation> VmiLocations { get; set; }
    }
}
