/*
 * Requires every BillToAddressField to belong to a Website through WebsiteId. The fields appear in
 * that website's BillToAddressFields collection.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class BillToAddressFieldMapping : EntityBaseTypeConfiguration<BillToAddressField>
    {
        public BillToAddressFieldMapping()
        {
            HasRequired(e => e.Website).WithMany(e => e.BillToAddressFields).HasForeignKey(e => e.WebsiteId);
        }
    }
}
