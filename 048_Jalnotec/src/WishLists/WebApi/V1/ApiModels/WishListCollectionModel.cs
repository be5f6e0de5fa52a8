/*
 * Response model holding a list of list models plus pagination data.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class WishListCollectionModel : BaseModel
    {
        public List<WishListModel> WishListCollection { get; set; }

        /// <summary>
        /// Starts as a new PaginationModel rather than null.
        /// </summary>
        public PaginationModel Pagination { get; set; } = new PaginationModel();
    }
}
