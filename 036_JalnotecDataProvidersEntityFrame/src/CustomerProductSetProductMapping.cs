/*
 * Gives the CustomerProductSetProduct join entity only the inherited base configuration.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerProductSetProductMapping : EntityBaseTypeConfiguration<CustomerProductSetProduct>
    {
    }
}
