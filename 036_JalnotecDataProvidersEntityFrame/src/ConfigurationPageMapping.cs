/*
 * Maps ConfigurationPage so that each option must belong to one page and is deleted along with it.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class ConfigurationPageMapping : EntityBaseTypeConfiguration<ConfigurationPage>
    {
        public ConfigurationPageMapping() => this.HasMany(e => e.ConfigurationOptions).WithRequired(e => e.ConfigurationPage).WillCascadeOnDelete(true);
    }
}
