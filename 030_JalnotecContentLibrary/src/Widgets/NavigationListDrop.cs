/*
 * The Liquid view model for NavigationList: the root page, its title, whether it was found, and
 * its child page drops.
 */
using System.Collections.Generic;
using DotLiquid;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class NavigationListDrop : Drop
    {
        public AbstractPage RootPage { get; set; }

        public string RootPageTitle { get; set; }

        public bool RootPageExists { get; set; }

        public IList<ChildPageDrop> ChildPages { get; set; }
    }
}
