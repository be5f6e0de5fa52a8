/*
 * Maps OrderLineConfigurationValue, storing its PriceImpact as a decimal with five fractional
 * digits.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class OrderLineConfigurationValueMapping : EntityBaseTypeConfiguration<OrderLineConfigurationValue>
    {
        /// <summary>
        /// Precision (18, 5) holds values like 1234.56789.
        /// </summary>
        public OrderLineConfigurationValueMapping() => this.Property(e => e.PriceImpact).HasPrecision(18, 5);
    }
}
