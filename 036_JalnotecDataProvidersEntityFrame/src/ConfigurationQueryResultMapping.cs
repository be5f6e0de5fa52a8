/*
 * Maps ConfigurationQueryResult so that each field and value row must belong to one query result.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class ConfigurationQueryResultMapping : EntityBaseTypeConfiguration<ConfigurationQueryResult>
    {
        public ConfigurationQueryResultMapping()
        {
            // Cascade delete is off, so a query result's fields and values must be removed before
            // the query result itself.
            this.HasMany(e => e.ConfigurationQueryResultFields).WithRequired(e => e.ConfigurationQueryResult).WillCascadeOnDelete(false);
            this.HasMany(e => e.ConfigurationQueryResultValues).WithRequired(e => e.ConfigurationQueryResult).WillCascadeOnDelete(false);
        }
    }
}
