/*
 * Holds the VMI bins affected by a batch removal; the collection starts null.
 */
namespace Jalnotec.Catalog.Services.Results
{
    using System.Collections.Generic;

    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class BatchRemoveVmiBinResult : ResultBase
    {
        public ICollection<VmiBin> VmiBins { get; set; }
    }
}
