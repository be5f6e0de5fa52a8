using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Websites.WebApi.V1.ApiModels
{
    /// <summary>
    /// Represents the collection of Site Message models.
    /// </summary>
    public class SiteMessageCollectionModel : BaseModel
    {
        /// <summary>
        /// Gets or sets the Site Messages.
        /// </summary>
        /// <value>The Site Messages.</value>
        public ICollection<SiteMessageModel> SiteMessages { get; set; }

        /// <summary>
        /// Paging details for the returned page of Site Messages; the shape is defined by
        /// PaginationModel, not by this class.
        /// </summary>
        public PaginationModel Pagination { get; set; }
    }
}
