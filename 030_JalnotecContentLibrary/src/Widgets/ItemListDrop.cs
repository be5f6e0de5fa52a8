/*
 * The Liquid view model for an ItemList, filled by ItemListPreparer.
 */
using System.Collections.Generic;
using DotLiquid;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemListDrop : Drop
    {
        public virtual string ItemListId { get; set; }

        public virtual bool RootPageExists { get; set; }

        public virtual string RootPageTitle { get; set; }

        public virtual string RootPageName { get; set; }

        /// <summary>
        /// Starts non-null, so a template still gets an empty list and default paging when the
        /// preparer returns early.
        /// </summary>
        public virtual ICollection<ItemListViewPageDrop> Pages { get; set; } = new List<ItemListViewPageDrop>();

        public virtual PagingInfo Pagination { get; set; } = new PagingInfo();
    }
}
