/*
 * Uses only the inherited configuration; WebsiteMapping sets this join entity's keys.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WebsiteProductCrossSellMapping : EntityBaseTypeConfiguration<WebsiteProductCrossSell>
    {
    }
}
