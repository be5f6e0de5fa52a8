/*
 * One list tile for Liquid: the child page's URL, title and summary.
 */
using DotLiquid;

namespace Jalnotec.ContentLibrary.Widgets
{
    public class ItemListViewPageDrop : Drop
    {
        public string Url { get; set; }

        public string Title { get; set; }

        public string Summary { get; set; }
    }
}
