/*
 * Carries the title and variant key of an item to unlink.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class UnlinkViewModel
    {
        public string Title { get; set; }

        public int VariantKey { get; set; }
    }
}
