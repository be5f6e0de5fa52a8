/*
 * Response model with list lines, line quantity changes keyed by string, and pagination.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class WishListLineCollectionModel : BaseModel
    {
        /// <summary>
        /// Only WishListLines is initialized, so ChangedListLineQuantities and Pagination stay null
        /// until they are set.
        /// </summary>
        public WishListLineCollectionModel()
        {
            this.WishListLines = new List<WishListLineModel>();
        }

        public ICollection<WishListLineModel> WishListLines { get; set; }

        public Dictionary<string, int> ChangedListLineQuantities { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
