/*
 * Gathers a website's sitemap URLs from the CMS and, when storefront browsing needs no sign-in,
 * from products, categories and enabled brands. It batches them into numbered sitemap files and
 * writes an index file that lists them. The retrieval steps feed a shared batch list through a
 * local function that calls AttemptBatchCreateSitemapFile after every URL, and that call appends
 * each written file to the shared SitemapIndex. A final flush writes any leftover URLs before the
 * index itself is generated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Brands.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using Jalnotec.Websites.Integration.SitemapGeneration;
using Jalnotec.Common.Dependencies;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.SitemapGeneration
{
    using Sitemap = Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models.Sitemap;

    public class SitemapUrlAggregator : ISitemapUrlAggregator, IDependency
    {
        protected readonly ISitemapFileGenerator SitemapFileGenerator;
        protected readonly SitemapUrlRetrievalService SitemapUrlRetrievalService;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IBrandService brandService;

        public SitemapUrlAggregator(IUnitOfWorkFactory unitOfWorkFactory, SitemapUrlRetrievalService sitemapUrlRetrievalService, ISitemapFileGenerator sitemapFileGenerator) 
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SitemapUrlRetrievalService = sitemapUrlRetrievalService;
            this.SitemapFileGenerator = sitemapFileGenerator;
            this.brandService = DependencyLocator.Current.GetInstance<IBrandService>();
        }

        public virtual IList<string> RetrieveSitemapUrls(Uri baseUri, Website website, string domain, string microsite)
        {
            var sitemapIndex = new SitemapIndex();

            var batch = new List<SitemapUrl>();
            var searchResultCategoryIds = new List<Guid>();
            // The per-website SEO setting caps how many URLs go into one sitemap file.
            var batchSize = SettingsGroupProvider.Current.Get<SeoSettings>(website.Id).SitemapMaximumUrlNumber;

            // The batch is checked after every single URL, so a file is written the moment the
            // batch reaches batchSize and the cleared list then keeps filling across later
            // retrieval calls.
            void AddSitemapUrls(IEnumerable<SitemapUrl> sitemapUrls)
            {
                foreach (SitemapUrl sitemapUrl in sitemapUrls)
                {
                    batch.Add(sitemapUrl);
                    AttemptBatchCreateSitemapFile(sitemapIndex, batch, website, domain, microsite, baseUri, batchSize);
                }
            }

            // This sets the current website id on the system setting provider before any retrieval
            // runs, and it is set back to null after the index is written.
            DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(website.Id);

            // A "Classic" CmsType, compared without regard to case, uses RetrieveCMSUrls with the
            // microsite. Every other value uses RetrieveSpireCMSUrls.
            IEnumerable<SitemapUrl> cmsUrls = website.CmsType.EqualsIgnoreCase(CmsType.Classic.ToString())
                ? this.SitemapUrlRetrievalService.RetrieveCMSUrls(baseUri, website.Id, microsite)
                : this.SitemapUrlRetrievalService.RetrieveSpireCMSUrls(baseUri, website);

            AddSitemapUrls(cmsUrls);

            // Product, category and brand URLs are added only when browsing needs no sign-in.
            if (SettingsGroupProvider.Current.Get<SecuritySettings>(website.Id).StorefrontAccess != StorefrontAccess.SignInRequiredToBrowse)
            {
                List<Category> categories = website.Categories.Where(o => !o.IsArchived()).ToList();
                
                // searchResultCategoryIds is handed to product retrieval here and only read
                // afterwards, so this step has to stay ahead of the category filtering.
                AddSitemapUrls(this.SitemapUrlRetrievalService.RetrieveProductUrls(baseUri, website, categories, searchResultCategoryIds, microsite));

                // This keeps a category if its own id or any descendant's id appears in
                // searchResultCategoryIds.
                List<Guid> categoryIdsWithProducts = this.RetrieveCategoryIdsWithProducts(categories, searchResultCategoryIds);

                AddSitemapUrls(this.SitemapUrlRetrievalService.RetrieveCategoryUrls(baseUri, categories, website, categoryIdsWithProducts, microsite));

                if (SettingsGroupProvider.Current.Get<CatalogGeneralSettings>(website.Id).EnableBrands)
                {
                    AddSitemapUrls(this.SitemapUrlRetrievalService.RetrieveBrandUrls(baseUri, website, microsite));
                }
            }

            // The flush writes whatever is left in the batch, even if it holds fewer than
            // batchSize URLs.
            this.AttemptBatchCreateSitemapFile(sitemapIndex, batch, website, domain, microsite, baseUri, batchSize, flush: true);

            // The index file is named "index" and is generated only after all the numbered files
            // exist.
            this.SitemapFileGenerator.GenerateSitemapFile("index", sitemapIndex, website.Id, domain, microsite);

            DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(null);

            // Only the numbered sitemap locations are returned, not the index file.
            return sitemapIndex.Select(o => o.Location).ToList();
        }

        protected virtual void AttemptBatchCreateSitemapFile(SitemapIndex sitemapIndex, List<SitemapUrl> batch, Website website, string domain, string microsite, Uri baseUri, int batchSize, bool flush = false)
        {
            // A file is written only once the batch holds batchSize URLs, or on a flush
            // when it is non-empty. An empty batch on flush writes nothing, so no empty sitemap is
            // produced.
            if (batch.Count < batchSize && (batch.Count <= 0 || !flush))
            {
                return;
            }

            // Files are named by their position in the index. With batchSize 500 and 1200 URLs,
            // files "1" and "2" are written when the batch fills, and the flush writes "3" with
            // 200 URLs.
            var sitemap = this.SitemapFileGenerator.GenerateSitemapFile((sitemapIndex.Count + 1).ToString(), new SitemapUrlSet(batch), website.Id, domain, microsite);

            if (microsite != string.Empty)
            {
                // For a microsite, the returned file name gets the microsite as a path prefix
                // before it is resolved against baseUri.
                sitemap = $"{microsite}/{sitemap}";
            }

            // The batch is cleared here so the caller's same list can be refilled for the next
            // file.
            batch.Clear();
            sitemapIndex.Add(new Sitemap(new Uri(baseUri, sitemap)));
        }

        private List<Guid> RetrieveCategoryIdsWithProducts(List<Category> categories, List<Guid> searchResultCategoryIds)
        {
            return (from category in (categories).Where(category => this.ContainsCategory(category, searchResultCategoryIds, 1)) select category.Id).ToList();
        }

        private bool ContainsCategory(Category category, List<Guid> searchResultCategoryIds, int level)
        {
            // The recursion stops at depth 100, with the top level counted as 1, so categories
            // nested deeper are treated as not matching.
            if (level > 100)
            {
                return false;
            }

            return searchResultCategoryIds.Contains(category.Id) || category.SubCategories.Any(x => this.ContainsCategory(x, searchResultCategoryIds, level + 1));
        }
    }
}
