/*
 * Carries an item's name and variant key, with an array of variants to reorder, each given as a
 * name and a content key.
 */
namespace Jalnotec.ContentAdmin.Models.Variants
{
    public class ReorderVariant
    {
        public string VariantName { get; set; }

        public int ContentKey { get; set; }
    }

    public class ReorderVariantsViewModel
    {
        public string Name { get; set; }

        public int VariantKey { get; set; }

        public ReorderVariant[] Variants { get; set; }
    }
}
