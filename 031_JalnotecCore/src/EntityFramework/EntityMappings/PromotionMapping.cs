/*
 * Maps Promotion: Rank is given five decimal places, and promotions are linked many-to-many with
 * websites through the WebSitePromotionView join table.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PromotionMapping : EntityBaseTypeConfiguration<Promotion>
    {
        public PromotionMapping()
        {
            this.Property(e => e.Rank).HasPrecision(18, 5);
            this.HasMany(e => e.Websites).WithMany(e => e.Promotions).Map(
                m =>
                {
                    // PromotionId holds this promotion's key, and WebSiteId holds the website's
                    // key.
                    m.ToTable("WebSitePromotionView");
                    m.MapLeftKey("PromotionId");
                    m.MapRightKey("WebSiteId");
                });
        }
    }
}
