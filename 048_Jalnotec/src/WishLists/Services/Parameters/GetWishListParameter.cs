/*
 * Paged options for loading a wish list: an optional list id, flags selecting related data such as
 * shared users, schedule, tags, hidden and favourite markers, and an optional set of line ids.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.WishLists.Services.Parameters
{
    public class GetWishListParameter : PagingParameterBase
    {
        public Guid? WishListId { get; set; }

        public bool ExcludeListLines { get; set; }

        public bool GetSharedUsers { get; set; }

        public bool GetStaticList { get; set; }

        public bool GetHiddenProducts { get; set; }

        public bool GetAllLines { get; set; }
        
        public bool GetSchedule { get; set; }

        public bool GetFavorite { get; set; }

        public bool GetHidden { get; set; }

        public ICollection<Guid> WishListLineIds { get; set; }

        public bool GetWishListTags { get; set; }
    }
}
