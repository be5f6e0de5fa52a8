/*
 * LocalTaxRateTaxExemption, the join entity named in LocalTaxRateMapping, takes only the inherited
 * base configuration.
 */
using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class LocalTaxRateTaxExemptionMapping : EntityBaseTypeConfiguration<LocalTaxRateTaxExemption>
    {
    }
}
