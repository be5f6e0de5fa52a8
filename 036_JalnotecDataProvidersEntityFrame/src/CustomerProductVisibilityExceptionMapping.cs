/*
 * Gives CustomerProductVisibilityException only the inherited base configuration and adds no
 * settings.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerProductVisibilityExceptionMapping : EntityBaseTypeConfiguration<CustomerProductVisibilityException>
    {
    }
}
