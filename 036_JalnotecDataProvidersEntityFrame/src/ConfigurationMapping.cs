/*
 * Maps Configuration so that deleting a configuration also deletes its linked products.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class ConfigurationMapping : EntityBaseTypeConfiguration<Configuration>
    {
        /// <summary>
        /// The relation is optional, so a product may exist without any configuration.
        /// </summary>
        public ConfigurationMapping() => this.HasMany(e => e.Products).WithOptional(e => e.ConfigurationObject).WillCascadeOnDelete(true);
    }
}
