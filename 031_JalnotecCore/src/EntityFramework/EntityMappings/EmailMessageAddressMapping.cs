/*
 * Maps EmailMessageAddress through the shared base configuration, with nothing added in the
 * constructor.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class EmailMessageAddressMapping : EntityBaseTypeConfiguration<EmailMessageAddress>
    {
        public EmailMessageAddressMapping()
        {
        }
    }
}
