/*
 * Carries the title, variant key and child-content flag for deleting a linked page.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class DeleteLinkedPageViewModel
    {
        public string Title { get; set; }

        public int VariantKey { get; set; }

        public bool HasChildContent { get; set; }
    }
}
