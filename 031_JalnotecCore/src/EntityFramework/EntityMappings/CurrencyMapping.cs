/*
 * Maps Currency, and its constructor adds nothing beyond the base type's configuration.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CurrencyMapping : EntityBaseTypeConfiguration<Currency>
    {
        public CurrencyMapping()
        {
        }
    }
}
