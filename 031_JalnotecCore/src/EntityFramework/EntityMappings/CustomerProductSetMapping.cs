/*
 * Maps CustomerProductSet and its many-to-many link to products through the
 * CustomerProductSetProductView table. In that table CustomerProductSetId holds the set's key and
 * ProductId holds the product's key.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerProductSetMapping : EntityBaseTypeConfiguration<CustomerProductSet>
    {
        public CustomerProductSetMapping()
        {
            HasMany(e => e.Products).WithMany(e => e.CustomerProductSets).Map(m =>
            {
                m.ToTable("CustomerProductSetProductView");
                m.MapLeftKey("CustomerProductSetId");
                m.MapRightKey("ProductId");
            });
        }
    }
}
