/*
 * Describes a modified page for publishing: the page, its existing scheduled publish and rollback
 * dates, the contexts to publish and the modified ones, and flags about layout publication,
 * variants and experiments. PublishViewModel inherits from this class and PublishMultipleViewModel
 * holds a list of it, so a property added here reaches both the single-page and multi-page publish
 * models.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Models;

    public class ModifiedPageContextModel
    {
        public AbstractPage Page { get; set; }

        public DateTimeOffset? ExistingPublishOn { get; set; }

        public DateTimeOffset? ExistingRollbackOn { get; set; }

        public bool LayoutIsPublished { get; set; }

        public bool IsRootVariant { get; set; }

        public bool HasMultipleVariants { get; set; }

        public bool IsRootVariantPublished { get; set; }

        public bool IsDefaultVariant { get; set; }

        public bool HasDefaultVariantEverBeenPublished { get; set; }

        public IEnumerable<ContentContextModel> ContextsToPublish { get; set; }

        public IList<ModifiedContextModel> ModifiedContexts { get; set; }

        public bool IsExperiment { get; set; }

        public bool HasPublishesAfterExperiment { get; set; }
    }
}
