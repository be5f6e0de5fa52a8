/*
 * Validates page URLs and names: URL syntax is checked locally with a regular expression, while
 * whether a URL or name is already taken is passed to the injected URL and admin services.
 */
using System;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.WebFramework.Content.Services
{
    public class PageValidationService : IPageValidationService, IDependency
    {
        protected readonly IUrlService UrlService;
        protected readonly IAdminService AdminService;

        public PageValidationService(
            IUrlService urlService,
            IAdminService adminService)
        {
            UrlService = urlService;
            AdminService = adminService;
        }

        public bool IsValidUrl(string url)
        {
            // The path must start with "/" followed by at least one letter, digit, dot, hyphen,
            // underscore, slash or parenthesis, so "/about-us" passes while "/" alone, "about" and
            // "/a b" fail; a null url makes Regex.IsMatch throw.
            return Regex.IsMatch(url, @"^/(\.|[a-zA-Z0-9-_\-/\(\)])+$");
        }

        public bool IsUrlInUse(string url, Guid websiteId)
        {
            return UrlService.IsUrlInUse(url, websiteId);
        }

        public bool IsUrlInUse(string url, AbstractPage contentPage)
        {
            return UrlService.IsUrlInUse(url, contentPage);
        }

        public bool IsUrlInUseByMicrosite(string url)
        {
            return UrlService.IsUrlInUseByMicrosite(url);
        }

        /// <summary>
        /// When websiteId is left out, null is passed on unchanged to the admin service.
        /// </summary>
        public bool IsNameInUse(int? varientKey, int contentKey, string name, Guid? websiteId = null)
        {
            return AdminService.IsNameInUse(varientKey, contentKey, name, websiteId);
        }

        public bool IsVariantNameInUse(int? varientKey, int contentKey, string variantName)
        {
            return AdminService.IsVariantNameInUse(varientKey, contentKey, variantName);
        }
    }
}
