/*
 * Maps WebPage with inherited settings and declares the WebPage_Trigger table trigger, so EF Core
 * writes saves in a form the trigger allows.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WebPageMapping : EntityBaseTypeConfiguration<WebPage>
    {
        public override void Configure(EntityTypeBuilder<WebPage> builder)
        {
            base.Configure(builder);

            builder.ToTable(tb => tb.HasTrigger("WebPage_Trigger"));
        }
    }
}
