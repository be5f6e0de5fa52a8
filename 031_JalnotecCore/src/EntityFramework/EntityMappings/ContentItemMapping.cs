/*
 * Maps ContentItem to an optional Experiment through ExperimentId, and WithMany() leaves
 * Experiment with no collection pointing back to its items.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ContentItemMapping : EntityBaseTypeConfiguration<ContentItem>
    {
        public ContentItemMapping()
        {
            this.HasOptional(e => e.Experiment)
                .WithMany()
                .HasForeignKey(e => e.ExperimentId);
        }
    }
}
