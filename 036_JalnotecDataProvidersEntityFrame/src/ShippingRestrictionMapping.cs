/*
 * Registers the shipping restriction entity for Entity Framework, adding nothing beyond what the
 * base configuration applies.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class ShippingRestrictionMapping : EntityBaseTypeConfiguration<ShippingRestriction>
    {
        public ShippingRestrictionMapping()
        {
        }
    }
}
