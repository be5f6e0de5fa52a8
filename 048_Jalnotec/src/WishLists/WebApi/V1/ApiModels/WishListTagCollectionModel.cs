/*
 * Response model with list tags and pagination.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System.Collections.Generic;
    using Jalnotec.Core.WebApi;

    public class WishListTagCollectionModel : BaseModel
    {
        /// <summary>
        /// Only WishListTags is initialized, so Pagination stays null until set.
        /// </summary>
        public WishListTagCollectionModel()
        {
            this.WishListTags = new List<WishListTagModel>();
        }

        public ICollection<WishListTagModel> WishListTags { get; set; }

        public PaginationModel Pagination { get; set; }
    }
}
