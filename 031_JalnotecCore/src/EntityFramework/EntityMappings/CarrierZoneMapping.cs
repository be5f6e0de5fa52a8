/*
 * Requires each CarrierZoneRate to belong to a CarrierZone but turns off cascade delete, so
 * removing a zone does not delete its rates.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CarrierZoneMapping : EntityBaseTypeConfiguration<CarrierZone>
    {
        public CarrierZoneMapping()
        {
            HasMany(e => e.CarrierZoneRates).WithRequired(e => e.CarrierZone).WillCascadeOnDelete(false);
        }
    }
}
