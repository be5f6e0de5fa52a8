namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for one bin, built from a bin id alone or from the API model.
    /// </summary>
    public class GetVmiBinParameter : ParameterBase
    {
        public GetVmiBinParameter(Guid vmiBinId)
        {
            this.VmiBinId = vmiBinId;
        }

        public GetVmiBinParameter(VmiBinParameter apiParameter)
        {
            // Unlike some sibling constructors, this one throws on a null model instead of leaving
            // defaults.
            if (apiParameter is null)
            {
                throw new ArgumentNullException(nameof(apiParameter));
            }

            this.VmiLocationId = apiParameter.VmiLocationId;
            this.VmiBinId = apiParameter.VmiBinId;
        }

        /// <summary>
        /// Gets or sets the VMI location identifier.
        /// </summary>
        /// <value>The VMI location identifier.</value>
        public Guid VmiLocationId { get; set; }

        /// <summary>
        /// Gets or sets the VMI bin identifier.
        /// </summary>
        /// <value>The VMI bin identifier.</value>
        public Guid VmiBinId { get; set; }

        public bool ExpandProduct { get; set; }
    }
}
