/*
 * Configures CustomerProduct with the shared base setup and then declares that its table has a
 * database trigger.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerProductMapping : EntityBaseTypeConfiguration<CustomerProduct>
    {
        public override void Configure(EntityTypeBuilder<CustomerProduct> builder)
        {
            base.Configure(builder);
            
            // Declaring the trigger lets EF Core choose save statements that still work on a table
            // that has triggers.
            builder.ToTable(tb => tb.HasTrigger("CustomerProduct_Trigger"));
        }
    }
}
