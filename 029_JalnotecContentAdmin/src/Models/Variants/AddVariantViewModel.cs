/*
 * Carries a new variant's name, the item's key and name, and whether to copy content from the
 * default variant.
 */
namespace Jalnotec.ContentAdmin.Models.Variants
{
    using System.ComponentModel.DataAnnotations;

    public class AddVariantViewModel
    {
        public int VariantKey { get; set; }

        /// <summary>
        /// An empty name fails validation, and a name over 50 characters shows this message.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        [MaxLength(50, ErrorMessage = "Variant Name is too long, limit is 50 characters")]
        public string VariantName { get; set; }

        public string Name { get; set; }

        public bool CopyContentFromDefault { get; set; }
    }
}
