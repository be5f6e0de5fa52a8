/*
 * Declares lookups of a website's default domain name and default microsite identifier, and
 * building a Uri on the default domain with an optional path and query.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Core.Plugins.EntityUtilities
{
    public interface IWebsiteUtilities : IDependency
    {
        string GetDefaultDomainName(IWebsite website);

        string GetDefaultMicroSiteIdentifier(IWebsite website);

        Uri GenerateUriWithDefaultDomain(IWebsite website, string path = "", string query = "");
    }
}
