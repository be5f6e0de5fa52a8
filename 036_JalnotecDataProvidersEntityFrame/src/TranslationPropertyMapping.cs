/*
 * Maps TranslationProperty and declares the database trigger present on its table.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class TranslationPropertyMapping : EntityBaseTypeConfiguration<TranslationProperty>
    {
        public override void Configure(EntityTypeBuilder<TranslationProperty> builder)
        {
            base.Configure(builder);
            
            // With the trigger declared, EF Core avoids OUTPUT-clause saves, which SQL Server
            // refuses on triggered tables.
            builder.ToTable(tb => tb.HasTrigger("TranslationProperty_Trigger"));
        }
    }
}
