/*
 * Maps ConfigurationOption, setting the stored decimal precision of its numeric limit and decimals
 * columns.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class ConfigurationOptionMapping : EntityBaseTypeConfiguration<ConfigurationOption>
    {
        public ConfigurationOptionMapping()
        {
            // Precision (18, 5) holds 13 digits before and 5 after the point, so 12.345678 cannot
            // be stored exactly.
            this.Property(e => e.NumberMinValue).HasPrecision(18, 5);
            this.Property(e => e.NumberMaxValue).HasPrecision(18, 5);
            this.Property(e => e.NumberDecimals).HasPrecision(18, 5);
        }
    }
}
