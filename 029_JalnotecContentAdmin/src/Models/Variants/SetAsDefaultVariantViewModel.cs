/*
 * Carries a content key, a name and a publish flag for setting the default variant.
 */
namespace Jalnotec.ContentAdmin.Models.Variants
{
    public class SetAsDefaultVariantViewModel
    {
        public int ContentKey { get; set; }

        public string Name { get; set; }

        public bool VariantShouldBePublished { get; set; }
    }
}
