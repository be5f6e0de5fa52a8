/*
 * Maps Content on top of the base configuration and marks its table as having a trigger.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class ContentMapping : EntityBaseTypeConfiguration<Content>
    {
        public override void Configure(EntityTypeBuilder<Content> builder)
        {
            base.Configure(builder);
            // Declares the trigger so EF Core picks save SQL that works with a triggered table.
            builder.ToTable(tb => tb.HasTrigger("Content_Trigger"));
        }
    }
}
