/*
 * Maps the many-to-many links from attribute values to categories and to products. Each link goes
 * through a named join table whose two columns hold the keys of both sides.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AttributeValueMapping : EntityBaseTypeConfiguration<AttributeValue>
    {
        public AttributeValueMapping()
        {
            HasMany(e => e.Categories).WithMany(e => e.AttributeValues)
                .Map(m =>
                {
                    // The left key is the AttributeValue side and the right key is the Category
                    // side, which follows the HasMany/WithMany order above.
                    m.ToTable("CategoryAttributeValueView");
                    m.MapLeftKey("AttributeValueId");
                    m.MapRightKey("CategoryId");
                });

            HasMany(e => e.Products).WithMany(e => e.AttributeValues)
                .Map(m =>
                {
                    // The product link has the same layout, with AttributeValueId on the left and
                    // ProductId on the right.
                    m.ToTable("ProductAttributeValueView");
                    m.MapLeftKey("AttributeValueId");
                    m.MapRightKey("ProductId");
                });
        }
    }
}
