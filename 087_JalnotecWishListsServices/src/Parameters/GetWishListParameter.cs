/*
 * Paged options for reading a single wish list. They hold an optional list id, switches for shared
 * users, schedule, tags, favorite and hidden flags, hidden products, and all lines or none. An
 * optional subset of line ids can also be given.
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
