namespace Jalnotec.Catalog.Services.Parameters
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Services;

    /// <summary>
    /// Request for paged notes; a null model throws NullReferenceException, and
    /// GetAllBinNotesForLocation is never copied from it.
    /// </summary>
    public class GetVmiNoteCollectionParameter : PagingParameterBase
    {
        public GetVmiNoteCollectionParameter(VmiNoteCollectionParameter apiParameter)
        {
            this.VmiLocationId = apiParameter.VmiLocationId;
            this.VmiBinId = apiParameter.VmiBinId;
            this.VmiNoteId = apiParameter.VmiNoteId;
            this.Page = apiParameter.Page;
            this.PageSize = apiParameter.PageSize;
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
        public Guid? VmiNoteId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [get all bin notes for location].
        /// </summary>
        /// <value><c>true</c> if [get all bin notes for location]; otherwise, <c>false</c>.</value>
        public bool GetAllBinNotesForLocation { get; set; }
    }
}
