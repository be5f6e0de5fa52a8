/*
 * Configures the Entity Framework model so customer restriction groups and products relate
 * many-to-many through a join table.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class CustomerRestrictionGroupMapping : EntityBaseTypeConfiguration<CustomerRestrictionGroup>
    {
        public CustomerRestrictionGroupMapping()
        {
            this.HasMany(e => e.Products).WithMany(e => e.CustomerRestrictionGroups).Map(m =>
            {
                m.ToTable("CustomerRestrictionGroupProduct");
                // The left key holds the group's id and the right key holds the product's id,
                // following the HasMany/WithMany order above.
                m.MapLeftKey("CustomerRestrictionGroupId");
                m.MapRightKey("ProductId");
            });
        }
    }
}
