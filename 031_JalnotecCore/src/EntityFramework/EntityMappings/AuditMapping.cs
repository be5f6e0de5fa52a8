/*
 * Stores Audit's IPAddress, Action and Description as non-Unicode strings, so those columns use
 * single-byte character types instead of Unicode ones.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AuditMapping : EntityBaseTypeConfiguration<Audit>
    {
        public AuditMapping()
        {
            Property(e => e.IPAddress).IsUnicode(false);
            Property(e => e.Action).IsUnicode(false);
            Property(e => e.Description).IsUnicode(false);
        }
    }
}
