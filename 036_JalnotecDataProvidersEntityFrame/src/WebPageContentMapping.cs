/*
 * Maps WebPageContent with inherited settings and declares the WebPageContent_Trigger table
 * trigger, so EF Core writes saves in a form the trigger allows.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WebPageContentMapping : EntityBaseTypeConfiguration<WebPageContent>
    {
        public override void Configure(EntityTypeBuilder<WebPageContent> builder)
        {
            base.Configure(builder);

            builder.ToTable(tb => tb.HasTrigger("WebPageContent_Trigger"));
        }
    }
}
