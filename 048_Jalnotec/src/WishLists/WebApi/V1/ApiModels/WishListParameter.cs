/*
 * Query parameters for reading one list, with expand and exclude strings and paging.
 */
namespace Jalnotec.WishLists.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    public class WishListParameter : BaseParameter
    {
        public Guid WishListId { get; set; }

        public string Expand { get; set; }

        public string Exclude { get; set; }

        /// <summary>
        /// Obsolete. The mapper profile maps CurrentPage ?? Page, so when CurrentPage is set it
        /// wins over Page.
        /// </summary>
        [Obsolete]
        public int? CurrentPage { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }
    }
}
