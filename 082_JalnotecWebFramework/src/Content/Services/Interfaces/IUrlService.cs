/*
 * Declares URL operations for websites named by Guid: mapping a URL to UrlInfo entries, refreshing
 * a URL key map, testing whether a URL is in use, and listing alternate language URLs.
 */
namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IUrlService : IDependency
    {
        IList<UrlInfo> GetContentContextsByUrl(Guid websiteId, string url);

        void RefreshUrlKeyMap();

        bool IsUrlInUse(string url, Guid websiteId);

        bool IsUrlInUse(string url, AbstractPage contentPage);

        bool IsUrlInUseByMicrosite(string url);

        Dictionary<string, string> GetAlternateLanguageUrls(int variantKey, string pageUrl, Guid? websiteId = null);
    }
}
