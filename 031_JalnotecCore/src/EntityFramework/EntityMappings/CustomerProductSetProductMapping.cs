/*
 * Maps CustomerProductSetProduct using only the shared base configuration; its constructor
 * declares no columns, keys or relationships.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerProductSetProductMapping : EntityBaseTypeConfiguration<CustomerProductSetProduct>
    {
        public CustomerProductSetProductMapping()
        {
        }
    }
}
