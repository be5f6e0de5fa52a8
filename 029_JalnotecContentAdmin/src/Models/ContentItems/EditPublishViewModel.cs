/*
 * Pairs a page with its existing publish and rollback dates, each null when not scheduled, plus
 * flags for root variant and experiment.
 */
namespace Jalnotec.ContentAdmin.Models.ContentItems
{
    using System;
    using Jalnotec.WebFramework.Content;

    public class EditPublishViewModel
    {
        public DateTimeOffset? ExistingPublishOn { get; set; }

        public DateTimeOffset? ExistingRollbackOn { get; set; }

        public AbstractPage Page { get; set; }

        public bool IsRootVariant { get; set; }

        public bool IsExperiment { get; set; }
    }
}
