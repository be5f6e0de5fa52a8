/*
 * Registers ConfigurationOptionCondition with Entity Framework; it adds no settings beyond what
 * the base configuration class applies.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class ConfigurationOptionConditionMapping : EntityBaseTypeConfiguration<ConfigurationOptionCondition>
    {
        public ConfigurationOptionConditionMapping()
        {
        }
    }
}
