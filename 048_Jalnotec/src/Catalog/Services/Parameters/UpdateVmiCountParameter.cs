/*
 * Combines the route ids of location, bin and count with the Count from the API model; Count is
 * the only value read from the model.
 */
using System;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Parameters
{
    public class UpdateVmiCountParameter : ParameterBase
    {
        public Guid VmiLocationId { get; set; }
        public Guid VmiBinId { get; set; }
        public decimal Count { get; set; }
        public Guid VmiCountId { get; set; }

        public UpdateVmiCountParameter(Guid vmiLocationId, Guid vmiBinId, Guid vmiCountId, VmiCountModel apiParameter)
        {
            VmiLocationId = vmiLocationId;
            VmiBinId = vmiBinId;
            // Count is not range-checked here; the UpdateVmiCount handler rejects negative values.
            Count = apiParameter.Count;
            VmiCountId = vmiCountId;
        }
    }
}
