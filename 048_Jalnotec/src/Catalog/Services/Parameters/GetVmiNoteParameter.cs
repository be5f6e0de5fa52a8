namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for one note; a null model throws NullReferenceException on the first read.
    /// </summary>
    public class GetVmiNoteParameter : ParameterBase
    {
        public GetVmiNoteParameter(VmiNoteParameter apiParameter)
        {
            this.VmiLocationId = apiParameter.VmiLocationId;
            this.VmiBinId = apiParameter.VmiBinId;
            this.VmiNoteId = apiParameter.VmiNoteId;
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

        /// <summary>
        /// Gets or sets the VMI note identifier.
        /// </summary>
        /// <value>The VMI note identifier.</value>
        public Guid VmiNoteId { get; set; }
    }
}
