/*
 * Maps CategoryTaxExemption with only the inherited base configuration and no overrides.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class CategoryTaxExemptionMapping : EntityBaseTypeConfiguration<CategoryTaxExemption>
    {
    }
}
