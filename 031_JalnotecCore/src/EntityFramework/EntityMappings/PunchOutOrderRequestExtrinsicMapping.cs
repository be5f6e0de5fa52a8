/*
 * Declares an empty mapping for PunchOutOrderRequestExtrinsic, so conventions and the base
 * configuration decide its columns and keys.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PunchOutOrderRequestExtrinsicMapping : EntityBaseTypeConfiguration<PunchOutOrderRequestExtrinsic>
    {
        public PunchOutOrderRequestExtrinsicMapping()
        {
        }
    }
}
