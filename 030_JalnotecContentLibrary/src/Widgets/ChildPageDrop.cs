/*
 * Liquid view model for one page in a navigation tree; `ChildPages` nests further levels of the
 * same type.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.Collections.Generic;
    using DotLiquid;

    public class ChildPageDrop : Drop
    {
        public string Title { get; set; }

        public string Url { get; set; }

        public string CssClass { get; set; }

        public IList<ChildPageDrop> ChildPages { get; set; }
    }
}
