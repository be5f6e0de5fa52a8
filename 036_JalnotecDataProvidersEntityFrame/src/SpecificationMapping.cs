/*
 * Maps Specification, declares a database trigger on its table, and sets the precision of its sort
 * order.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SpecificationMapping : EntityBaseTypeConfiguration<Specification>
    {
        public override void Configure(EntityTypeBuilder<Specification> builder)
        {
            base.Configure(builder);
            
            // Declaring the trigger makes EF Core save without an OUTPUT clause, which SQL Server
            // rejects on tables that have triggers.
            builder.ToTable(tb => tb.HasTrigger("Specification_Trigger"));
            builder.Property(e => e.SortOrder).HasPrecision(18, 5);
        }
    }
}
