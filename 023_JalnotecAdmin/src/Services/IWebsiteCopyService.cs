/*
 * Copies a website as described by a CopyWebsiteParameter, and adds default address fields to a
 * given website.
 */
using Jalnotec.Admin.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IWebsiteCopyService : IDependency
    {
        void AddDefaultAddressFieldsToWebsite(Website website);

        void Copy(CopyWebsiteParameter parameter);
    }
}
