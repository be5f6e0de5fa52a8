/*
 * Carries the ids of VMI bins or VMI locations to remove in one batch; each class stores the
 * caller's collection reference as given, so it is the same collection the caller holds.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;
    using System.Collections.Generic;

    using Jalnotec.Core.Services;

    public class BatchRemoveVmiBinParameter : ParameterBase
    {
        public BatchRemoveVmiBinParameter(ICollection<Guid> vmiBinIds)
        {
            this.VmiBinIds = vmiBinIds;
        }

        public ICollection<Guid> VmiBinIds { get; set; }
    }

    public class BatchRemoveVmiLocationParameter : ParameterBase
    {
        public BatchRemoveVmiLocationParameter(ICollection<Guid> vmiLocationIds)
        {
            this.VmiLocationIds = vmiLocationIds;
        }

        public ICollection<Guid> VmiLocationIds { get; set; }
    }
}
