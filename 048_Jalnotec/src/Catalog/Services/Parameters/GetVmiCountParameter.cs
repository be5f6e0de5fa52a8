/*
 * Identifies one VMI count by its location, count and bin ids, all copied from the web API model.
 */
namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    public class GetVmiCountParameter : ParameterBase
    {
        /// <summary>
        /// Has no null check, so a null model throws on the first property read.
        /// </summary>
        public GetVmiCountParameter(VmiCountParameter apiParameter)
        {
            this.VmiLocationId = apiParameter.VmiLocationId;
            this.VmiCountId = apiParameter.VmiCountId;
            this.VmiBinId = apiParameter.VmiBinId;
        }

        public Guid VmiLocationId { get; set; }

        public Guid VmiCountId { get; set; }

        public Guid VmiBinId { get; set; }
    }
}
