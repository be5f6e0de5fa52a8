/*
 * Paged query options for fetching wish lists. They cover an optional single list id and switches
 * for what to load with each list, such as lines, line sort, tags, hidden products and favorite or
 * hidden flags. Text, brand and sharer filters narrow the lists, as do created and updated date
 * ranges and an optional set of line ids.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListCollectionParameter : PagingParameterBase
    {
        public Guid? WishListId { get; set; }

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

        /// <summary>
        /// Each date bound is nullable, so either end of a range can stay unset.
        /// </summary>
        public DateTime? FromCreatedDate { get; set; }

        public DateTime? ToCreatedDate { get; set; }

        public DateTime? FromUpdatedOn { get; set; }

        public DateTime? ToUpdatedOn { get; set; }

        public ICollection<Guid> WishListLineIds { get; set; }

        public bool GetWishListTags { get; set; }
    }
}
