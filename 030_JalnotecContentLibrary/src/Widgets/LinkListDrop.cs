/*
 * A Liquid view model holding the links LinkListPreparer built, in order.
 */
using System.Collections.Generic;
using DotLiquid;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class LinkListDrop : Drop
    {
        public IList<PageLinkDrop> PageLinks { get; set; }
    }
}
