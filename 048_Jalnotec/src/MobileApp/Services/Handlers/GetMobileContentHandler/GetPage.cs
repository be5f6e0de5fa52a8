/*
 * Resolves a mobile app page by name for the current website, as one step in a chain of handlers
 * for content requests. Execute caches the page's variant key for 30 minutes under a key built
 * from the page name and website id. When no key is found it stops the chain with a NotFound
 * error. Otherwise it loads the page, makes it the current page context and passes the result to
 * the next handler.
 */
using System;
using System.Linq;
using System.Web;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.MobileApp.Services.Handlers.GetMobileContentHandler
{
    [DependencyName("GetPage")]
    public sealed class GetPage : HandlerBase<GetMobileContentParameter, GetMobileContentResult>
    {
        private readonly IContentHelper contentHelper;
        private readonly IContentModeProvider contentModeProvider;
        private readonly ICacheManager cacheManager;

        public GetPage(
            IContentHelper contentHelper,
            IContentModeProvider contentModeProvider,
            ICacheManager cacheManager)
        {
            this.contentHelper = contentHelper;
            this.contentModeProvider = contentModeProvider;
            this.cacheManager = cacheManager;
        }

        /// <summary>
        /// Sort value that places this handler among the others in the chain.
        /// </summary>
        public override int Order
        {
            get { return 500; }
        }

        public override GetMobileContentResult Execute(IUnitOfWork unitOfWork, GetMobileContentParameter parameter, GetMobileContentResult result)
        {
            // The website id keeps sites from sharing an entry: for page name Home on website 7
            // the key is "GetPage: Home_7".
            var pageKey = $"GetPage: {parameter.PageName}_{SiteContext.Current.WebsiteDto.Id.ToString()}";

            var variantKey = cacheManager.Get(pageKey, () => GetPageVariantKey(unitOfWork, parameter.PageName), TimeSpan.FromMinutes(30));

            // Returning here skips NextHandler, so later handlers never run for an unknown page.
            if (!variantKey.HasValue)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Page"));
            }

            result.Page = contentHelper.GetPageByVariantKey(variantKey.Value, false).Page;
            // Runs after Page is set so the page context uses the loaded page and the current
            // content mode.
            PageContext.SetContextTo(result.Page, null, contentModeProvider.CurrentContentMode);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static int? GetPageVariantKey(IUnitOfWork unitOfWork, string pageName)
        {
            var contentItemsTable = unitOfWork.GetTypedRepository<IContentItemRepository>().GetTableAsNoTracking();

            // Finds a mobile app page with this name on the current website whose content key has
            // no retracted row anywhere in the table, and keeps only its variant key and link
            // target.
            var keyInfo = contentItemsTable
                .Where(o => o.Name == pageName && o.IsMobileAppPage && o.WebsiteId == SiteContext.Current.WebsiteDto.Id)
                .Where(o => !contentItemsTable.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                .Select(p => new
                {
                    p.VariantKey,
                    p.LinkedToContentKey
                })
                .Distinct()
                .FirstOrDefault();

            // A linked page is followed one step only: the target's own VariantKey is returned
            // even if it links on again. A missing or retracted target yields null, which Execute
            // reports as NotFound.
            if (keyInfo?.LinkedToContentKey != null)
            {
                keyInfo = contentItemsTable
                    .Where(o => o.ContentKey == keyInfo.LinkedToContentKey)
                    .Where(o => !contentItemsTable.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                    .Select(o => new
                    {
                        o.VariantKey,
                        o.LinkedToContentKey
                    })
                    .Distinct()
                    .FirstOrDefault();
            }

            return keyInfo?.VariantKey;
        }
    }
}
