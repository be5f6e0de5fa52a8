/*
 * Liquid-readable data for one navigation menu entry; Children holds entries of the same type, so
 * a menu forms a tree, with a Level number on each entry.
 */
using System.Collections.Generic;
using DotLiquid;

namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    public class NavigationMenuItemDrop : Drop
    {
        public bool OpenInNewTab { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public int Level { get; set; }
        public string Identifier { get; set; }
        public IList<NavigationMenuItemDrop> Children { get; set; }
        public string ViewName { get; set; }
        public NavigationMenuType NavigationMenuType { get; set; }
    }
}
