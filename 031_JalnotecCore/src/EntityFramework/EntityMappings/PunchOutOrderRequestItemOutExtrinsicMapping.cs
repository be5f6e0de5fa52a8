/*
 * Adds no rules for PunchOutOrderRequestItemOutExtrinsic, because its required link to an item-out
 * row is configured in PunchOutOrderRequestItemOutMapping.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PunchOutOrderRequestItemOutExtrinsicMapping : EntityBaseTypeConfiguration<PunchOutOrderRequestItemOutExtrinsic>
    {
        public PunchOutOrderRequestItemOutExtrinsicMapping()
        {
        }
    }
}
