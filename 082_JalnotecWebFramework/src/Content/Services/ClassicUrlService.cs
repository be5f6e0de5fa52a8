/*
 * Answers whether a URL is already taken for a website by delegating directly to the injected URL
 * service, adding no checks of its own.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ClassicUrlService : IClassicUrlService, IDependency
    {
        private readonly IUrlService urlService;

        public ClassicUrlService(IUrlService urlService)
        {
            this.urlService = urlService;
        }

        public bool IsUrlInUse(string url, Guid websiteId)
        {
            return urlService.IsUrlInUse(url, websiteId);
        }
    }
}
