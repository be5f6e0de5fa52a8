/*
 * Stores CarrierZoneRate's Weight and Rate as decimals with precision 18 and scale 5, so a rate of
 * 12.34567 is kept unrounded.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CarrierZoneRateMapping : EntityBaseTypeConfiguration<CarrierZoneRate>
    {
        public CarrierZoneRateMapping()
        {
            Property(e => e.Weight).HasPrecision(18, 5);
            Property(e => e.Rate).HasPrecision(18, 5);
        }
    }
}
