/*
 * Supplies template choices for a dropdown, with a flag for whether the item is a page.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System.Collections.Generic;
    using System.Web.Mvc;

    public class TemplateDropdownViewModel
    {
        public bool IsPage { get; set; }

        public IEnumerable<SelectListItem> ContentItemTemplates { get; set; }
    }
}
