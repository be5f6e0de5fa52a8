/*
 * Identifies one count record by its location, bin and count ids, which the constructor takes in
 * that order. Since all three are Guids, swapped arguments still compile.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class RemoveVmiCountParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }
        public Guid VmiBinId { get; set; }
        public Guid VmiCountId { get; set; }

        public RemoveVmiCountParameter(Guid vmiLocationId, Guid vmiBinId, Guid vmiCountId)
        {
            VmiLocationId = vmiLocationId;
            VmiBinId = vmiBinId;
            VmiCountId = vmiCountId;
        }
    }
}
