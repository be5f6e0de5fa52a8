/*
 * Configures EmailTemplate with the shared base setup and then declares its table trigger, so that
 * EF Core generates save statements that work with that trigger.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class EmailTemplateMapping : EntityBaseTypeConfiguration<EmailTemplate>
    {
        public override void Configure(EntityTypeBuilder<EmailTemplate> builder)
        {
            base.Configure(builder);
            
            builder.ToTable(tb => tb.HasTrigger("EmailTemplate_Trigger"));
        }
    }
}
