/*
 * Maps ContentItemField and stores DecimalValue with 18 digits, five of them after the point, so
 * at most 13 whole digits fit.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ContentItemFieldMapping : EntityBaseTypeConfiguration<ContentItemField>
    {
        public ContentItemFieldMapping()
        {
            this.Property(e => e.DecimalValue).HasPrecision(18, 5);
        }
    }
}
