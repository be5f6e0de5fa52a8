/*
 * Describes a variant deletion: the keys, the names, not-found and delete-all flags, and any
 * scheduled publish or rollback dates.
 */
namespace Jalnotec.ContentAdmin.Models.Variants
{
    using System;

    public class DeleteVariantViewModel
    {
        public int VariantKey { get; set; }

        /// <summary>
        /// Unlike the variant key, the content key may be null.
        /// </summary>
        public int? ContentKey { get; set; }

        public bool VariantNotFound { get; set; }

        public bool DeleteAllVariants { get; set; }

        public string VariantName { get; set; }

        public string Name { get; set; }

        public DateTimeOffset? FuturePublishDate { get; set; }

        public DateTimeOffset? FutureRollbackDate { get; set; }
    }
}
