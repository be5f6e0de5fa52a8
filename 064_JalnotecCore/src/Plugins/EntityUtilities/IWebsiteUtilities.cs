/*
 * Declares website helpers that work from an IWebsite DTO. They return the default microsite
 * identifier, the site's URI as a string, and a Uri on the default domain.
 */
namespace Jalnotec.Core.Plugins.EntityUtilities
{
    using System;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public interface IWebsiteUtilities : IDependency
    {
        string GetDefaultMicroSiteIdentifier(IWebsite website);

        /// <summary>
        /// path and query default to empty strings, so both are optional for callers.
        /// </summary>
        Uri GenerateUriWithDefaultDomain(IWebsite website, string path = "", string query = "");

        string WebsiteUri(IWebsite website);
    }
}
