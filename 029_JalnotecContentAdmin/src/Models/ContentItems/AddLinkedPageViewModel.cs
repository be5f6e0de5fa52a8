/*
 * Carries the keys and a sync flag posted when linking a selected page variant under a parent
 * variant.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class AddLinkedPageViewModel
    {
        public int ParentVariantKey { get; set; }
        public int ParentWebsiteHomePageContentKey { get; set; }
        public int SelectedPageVariantKey { get; set; }
        public bool SyncLinkedToChildren { get; set; }
    }
}
