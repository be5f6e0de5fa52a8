/*
 * Maps CategoryPersona with only the inherited base configuration and no overrides.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class CategoryPersonaMapping : EntityBaseTypeConfiguration<CategoryPersona>
    {
    }
}
