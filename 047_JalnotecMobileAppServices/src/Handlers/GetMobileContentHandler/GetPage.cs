/*
 * Resolves a mobile app page by name for the current website, stores it on the content result,
 * sets the page context and hands on to the next handler. A database query turns the name into a
 * variant key, and that key is cached for thirty minutes per page name and website. When no key is
 * found, the chain ends with a not-found error. Otherwise the page loaded by that key becomes
 * result.Page, which later handlers read.
 */
using System;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.MobileApp.Services.Parameters;
using Jalnotec.MobileApp.Services.Results;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.MobileApp.Services.Handlers.GetMobileContentHandler
{
    [DependencyName(nameof(GetPage))]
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

        public override int Order => 500;

        public override GetMobileContentResult Execute(
            IUnitOfWork unitOfWork,
            GetMobileContentParameter parameter,
            GetMobileContentResult result)
        {
            // The website id is part of the key so sites sharing a page name get separate entries,
            // e.g. name Home gives "GetPage: Home_" followed by the id.
            var cacheKey = $"GetPage: {parameter.PageName}_{(SiteContext.Current.WebsiteDto.Id)}";
            var variantKey = cacheManager
                .Get(cacheKey, () => GetPageVariantKey(unitOfWork, parameter.PageName), TimeSpan.FromMinutes(30));

            // Null means no unretracted mobile page matched, or the page it links to is missing or
            // retracted.
            if (variantKey == null)
            {
                return CreateErrorServiceResult<GetMobileContentResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Page"));
            }

            result.Page = contentHelper.GetPageByVariantKey(variantKey.Value, false).Page;

            // Done before the next handler runs so later handlers work against this page's
            // context.
            PageContext.SetContextTo(result.Page, null, contentModeProvider.CurrentContentMode);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static int? GetPageVariantKey(IUnitOfWork unitOfWork, string pageName)
        {
            var contentItemsTable = unitOfWork.GetTypedRepository<IContentItemRepository>().GetTableAsNoTracking();

            // Matches by name, mobile flag and website, and drops any item whose content key has a
            // retracted row. Distinct plus FirstOrDefault picks one key pair without any ordering
            // when several rows match.
            var keyInfo = contentItemsTable.Where(o => o.Name == pageName
                && o.IsMobileAppPage == true
                && o.WebsiteId == SiteContext.Current.WebsiteDto.Id
                && !contentItemsTable.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                .Select(o => new { VariantKey = o.VariantKey, LinkedToContentKey = o.LinkedToContentKey })
                .Distinct()
                .FirstOrDefault();

            // A linked page stands in for the match, so its target's variant key is used instead.
            // This follows one level only, and the target query skips the name, mobile and website
            // filters.
            if (keyInfo?.LinkedToContentKey != null)
            {
                keyInfo = contentItemsTable.Where(o => o.ContentKey == keyInfo.LinkedToContentKey
                    && !contentItemsTable.Any(p => p.IsRetracted && p.ContentKey == o.ContentKey))
                    .Select(o => new { VariantKey = o.VariantKey, LinkedToContentKey = o.LinkedToContentKey })
                    .Distinct()
                    .FirstOrDefault();
            }

            return keyInfo?.VariantKey;
        }
    }
}
