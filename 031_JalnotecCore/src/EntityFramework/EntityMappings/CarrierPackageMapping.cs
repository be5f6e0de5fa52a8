/*
 * Gives CarrierPackage's length, width, height and weight a precision of 18 and a scale of 5. Each
 * value can keep up to 13 integer digits and five decimals.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CarrierPackageMapping : EntityBaseTypeConfiguration<CarrierPackage>
    {
        public CarrierPackageMapping()
        {
            Property(e => e.Length).HasPrecision(18, 5);
            Property(e => e.Width).HasPrecision(18, 5);
            Property(e => e.Height).HasPrecision(18, 5);
            Property(e => e.Weight).HasPrecision(18, 5);
        }
    }
}
