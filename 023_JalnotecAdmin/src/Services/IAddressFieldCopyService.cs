/*
 * Copies address fields from one website onto another; the source comes first, the target second.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IAddressFieldCopyService : IDependency
    {
        void CopyAddressFieldsToWebsite(Website fromWebsite, Website toWebsite);
    }
}
