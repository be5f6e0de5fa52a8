/*
 * Checks whether a website has any pages yet and, if it has none, saves a supplied set of initial
 * pages in one transaction. SaveInitialPages reuses that check as a guard, passes each model to
 * the page service with a shared timestamp, and rolls back if any step throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Spire.Models;

namespace Jalnotec.Spire.Services
{
    public interface IContentGenerationService : ISingletonLifetime
    {
        bool WebsiteRequiresGeneration(IUnitOfWork unitOfWork, ISiteContext siteContext);
        void SaveInitialPages(IUnitOfWork unitOfWork, ISiteContext siteContext, ICollection<PageModel> pageModels);
    }

    public class ContentGenerationService : IContentGenerationService
    {
        private readonly IPageService pageService;
        private readonly IPageUrlService pageUrlService;

        public ContentGenerationService(IPageService pageService, IPageUrlService pageUrlService)
        {
            this.pageService = pageService;
            this.pageUrlService = pageUrlService;
        }

        /// <summary>
        /// True only when no page row has a node with the current website's id; the query is
        /// read-only and untracked.
        /// </summary>
        public bool WebsiteRequiresGeneration(IUnitOfWork unitOfWork, ISiteContext siteContext)
        {
            return !unitOfWork
                .GetRepository<Page>()
                .GetTableAsNoTracking()
                .Any(o => o.Node.WebsiteId == siteContext.WebsiteDto.Id);
        }

        public void SaveInitialPages(IUnitOfWork unitOfWork, ISiteContext siteContext, ICollection<PageModel> pageModels)
        {
            // Refuses to add pages a second time once the site has any page.
            if (!WebsiteRequiresGeneration(unitOfWork, siteContext))
            {
                throw new InvalidOperationException("Site generation cannot be run because this site has already been generated.");
            }

            var releaseCompleted = false;

            try
            {
                unitOfWork.BeginTransaction();

                // Every SavePage call gets this one timestamp, so all generated pages share it.
                var now = System.DateTimeOffset.Now;

                foreach (var pageModel in pageModels)
                {
                    this.pageService.SavePage(unitOfWork, pageModel, false, now);
                }

                unitOfWork.CommitTransaction();

                releaseCompleted = true;
            }
            finally
            {
                // The flag is set only after the commit returns, so a throw from any SavePage or
                // from the commit itself triggers a rollback, and the exception still propagates.
                if (!releaseCompleted)
                {
                    unitOfWork.RollbackTransaction();
                }
            }
        }
    }
}
