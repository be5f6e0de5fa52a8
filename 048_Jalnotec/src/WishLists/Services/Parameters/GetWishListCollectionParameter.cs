/*
 * Paged query options for fetching wish lists: an optional single list id, flags choosing which
 * related data to include, text and id filters, and created and updated date ranges whose bounds
 * are each nullable.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListCollectionParameter : PagingParameterBase
    {
        public Guid? WishListId { get; set; }

        /// <summary>
        /// This and the other bool flags default to false when a caller does not set them.
        /// </summary>
        public bool IncludeWishListLines { get; set; }

        public string WishListLinesSort { get; set; }

        public bool GetStaticList { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool Top3Products { get; set; }

        public string Query { get; set; }

        public bool AvailableToAdd { get; set; }

        public bool GetFavorite { get; set; }

        public bool GetHidden { get; set; }

        public ListViewOptions WishListOptions { get; set; }

        public string ErpNumber { get; set; }

        public Guid? BrandId { get; set; }

        public string SharedBy { get; set; }

        public string SharedByQuery { get; set; }

        public DateTime? FromCreatedDate { get; set; }

        public DateTime? ToCreatedDate { get; set; }

        public DateTime? FromUpdatedOn { get; set; }

        public DateTime? ToUpdatedOn { get; set; }

        /// <summary>
        /// Has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public ICollection<Guid> WishListLineIds { get; set; }

        public bool GetWishListTags { get; set; }
    }
}
