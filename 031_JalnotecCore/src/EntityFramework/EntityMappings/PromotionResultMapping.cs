/*
 * Maps PromotionResult, storing Amount and MaxValue as decimal(18, 5) so that both keep five
 * digits after the point.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PromotionResultMapping : EntityBaseTypeConfiguration<PromotionResult>
    {
        public PromotionResultMapping()
        {
            this.Property(e => e.Amount).HasPrecision(18, 5);
            this.Property(e => e.MaxValue).HasPrecision(18, 5);
        }
    }
}
