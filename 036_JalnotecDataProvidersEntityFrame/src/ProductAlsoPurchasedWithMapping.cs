/*
 * Adds nothing beyond the inherited base configuration for this entity.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class ProductAlsoPurchasedWithMapping : EntityBaseTypeConfiguration<ProductAlsoPurchasedWith>
    {
    }
}
