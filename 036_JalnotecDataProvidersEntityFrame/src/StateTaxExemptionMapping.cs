/*
 * Maps StateTaxExemption using only the inherited configuration, with nothing added.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class StateTaxExemptionMapping : EntityBaseTypeConfiguration<StateTaxExemption>
    {
    }
}
