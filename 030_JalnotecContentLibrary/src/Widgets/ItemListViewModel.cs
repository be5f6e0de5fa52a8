/*
 * View model for a paged item list, holding a list id, the current page's content pages and paging
 * information.
 */
using System.Collections.Generic;
using Jalnotec.ContentLibrary.Pages;
using JalnoTec.Mvc.Models.Paging;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemListViewModel
    {
        public virtual string ItemListId { get; set; }

        public virtual IList<ContentPage> Pages { get; set; }

        public virtual PagingInfo PagingInfo { get; set; }
    }
}
