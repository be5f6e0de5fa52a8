/*
 * Returns a page's alternate-language URLs by passing the variant key and page URL straight to the
 * injected URL service and handing back its dictionary unchanged, with no lookup or caching of its
 * own.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class AlternateLanguageUrlsService : IAlternateLanguageUrlsService, IDependency
    {
        private readonly IUrlService urlService;

        public AlternateLanguageUrlsService(IUrlService urlService)
        {
            this.urlService = urlService;
        }

        public Dictionary<string, string> GetForPage(int variantKey, string pageUrl)
        {
            return urlService.GetAlternateLanguageUrls(variantKey, pageUrl);
        }
    }
}
