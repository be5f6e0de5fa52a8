/*
 * Liquid view model that lists a page's ancestor links, root first.
 */
namespace Jalnotec.ContentLibrary.Widgets
{
    using System.Collections.Generic;
    using DotLiquid;

    public class BreadcrumbDrop : Drop
    {
        public IList<ParentPageDrop> Parents { get; set; }
    }
}
