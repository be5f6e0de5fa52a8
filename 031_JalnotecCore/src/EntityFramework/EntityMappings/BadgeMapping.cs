/*
 * Maps Badge with an optional RuleManager reference. It also maps many-to-many links to products
 * and to attribute values, each through a named join table keyed by BadgeId.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class BadgeMapping : EntityBaseTypeConfiguration<Badge>
    {
        public BadgeMapping()
        {
            // A badge may exist without a rule manager. No foreign key is named here, so the key
            // column follows the framework's conventions.
            HasOptional(o => o.RuleManager);

            HasMany(e => e.Products).WithMany(e => e.Badges)
                .Map(m =>
                {
                    m.ToTable("BadgeProductView");
                    m.MapLeftKey("BadgeId");
                    m.MapRightKey("ProductId");
                });

            HasMany(e => e.AttributeValues).WithMany(e => e.Badges)
                .Map(m =>
                {
                    // The key columns are BadgeId for this side and AttributeValueId for the
                    // other, matching the HasMany/WithMany order.
                    m.ToTable("BadgeAttributeValueView");
                    m.MapLeftKey("BadgeId");
                    m.MapRightKey("AttributeValueId");
                });
        }
    }
}
