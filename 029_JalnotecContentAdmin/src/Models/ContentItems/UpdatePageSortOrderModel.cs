/*
 * Carries a parent variant key and an array of child variant keys, each paired with its new sort
 * position.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    public class UpdatePageSortOrderChildModel
    {
        public int VariantKey { get; set; }

        public int SortOrder { get; set; }
    }

    public class UpdatePageSortOrderModel
    {
        public int VariantKey { get; set; }

        public UpdatePageSortOrderChildModel[] Children { get; set; }
    }
}
