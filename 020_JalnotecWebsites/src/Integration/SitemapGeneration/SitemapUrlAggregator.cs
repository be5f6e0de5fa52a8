/*
 * Builds a website's sitemap by streaming content-page, product and category URLs into one rolling
 * batch, writing a numbered sitemap file whenever the batch fills, then writing an index file that
 * lists every numbered file. The batch list and the SitemapIndex are shared by every call to
 * AttemptBatchCreateSitemapFile: each write clears the batch and appends the file's URI to the
 * index, so file numbers follow the index count. Products and categories are skipped when the
 * navigation setting is SignInRequiredToBrowse. The product pass runs first and receives the
 * search-result id list that the category filter reads afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Data.Entities;
using Jalnotec.Websites.Integration.SitemapGeneration.Models;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Repositories.Interfaces;

    public class SitemapUrlAggregator : ISitemapUrlAggregator
    {
        protected readonly ISitemapFileGenerator SitemapFileGenerator;
        protected readonly ISitemapUrlRetrievalService SitemapUrlRetrievalService;
        protected readonly IUnitOfWork UnitOfWork;

        public SitemapUrlAggregator(IUnitOfWork unitOfWork, ISitemapUrlRetrievalService sitemapUrlRetrievalService, ISitemapFileGenerator sitemapFileGenerator)
        {
            this.UnitOfWork = unitOfWork;
            this.SitemapUrlRetrievalService = sitemapUrlRetrievalService;
            this.SitemapFileGenerator = sitemapFileGenerator;
        }

        public virtual void RetrieveSitemapUrls(Uri baseUri, WebSite website, string domain, string microsite)
        {
            var websiteLanguages = website.WebSiteLanguages.Where(x => x.IsLive && !x.IsDefault).ToList();
            var categories = website.Categories.Where(x => x.IsActive).ToList();
            // SingleOrDefault throws if two configurations share this name; a missing entry or a
            // null value both become an empty string, so Trim below never sees null.
            var webSiteNavigation = website.WebSiteConfigurations.SingleOrDefault(x => x.Name == "WebSiteNavigation");
            var siteNavigation = (webSiteNavigation == null ? string.Empty : webSiteNavigation.Value) ?? string.Empty;


            var sitemapIndex = new SitemapIndex();
            var rollingBatch = new List<SitemapUrl>();

            // Starts empty and is handed only to RetrieveProductUrls before
            // RetrieveCategoryIdsWithProducts reads it, so its contents come from the product
            // pass.
            var searchResultCategoryIds = new List<Guid>();
            // Each URL is checked right after it is added, and the batch carries across all three
            // passes, so one file may mix page, product and category URLs.
            foreach (var cmsUrl in this.SitemapUrlRetrievalService.RetrieveCMSUrls(baseUri, websiteLanguages, website.Id, microsite))
            {
                rollingBatch.Add(cmsUrl);
                this.AttemptBatchCreateSitemapFile(sitemapIndex, rollingBatch, website, domain, microsite, baseUri);
            }

            // Trims and ignores case, so " signinrequiredtobrowse " also skips products and
            // categories.
            if (!string.Equals(siteNavigation.Trim(), "SignInRequiredToBrowse", StringComparison.CurrentCultureIgnoreCase))
            {
                foreach (var productUrl in this.SitemapUrlRetrievalService.RetrieveProductUrls(baseUri, website, categories, websiteLanguages, searchResultCategoryIds, microsite))
                {
                    rollingBatch.Add(productUrl);
                    this.AttemptBatchCreateSitemapFile(sitemapIndex, rollingBatch, website, domain, microsite, baseUri);
                }

                var categoryIdsWithProducts = this.RetrieveCategoryIdsWithProducts(categories, searchResultCategoryIds);
                foreach (var categoryUrl in this.SitemapUrlRetrievalService.RetrieveCategoryUrls(baseUri, categories, websiteLanguages, categoryIdsWithProducts, microsite))
                {
                    rollingBatch.Add(categoryUrl);
                    this.AttemptBatchCreateSitemapFile(sitemapIndex, rollingBatch, website, domain, microsite, baseUri);
                }
            }

            // flush writes any remainder below the maximum; an empty remainder writes nothing.
            this.AttemptBatchCreateSitemapFile(sitemapIndex, rollingBatch, website, domain, microsite, baseUri, true);

            // Written last, once every numbered file is in the index.
            this.SitemapFileGenerator.GenerateSitemapFile("index", sitemapIndex, website.Id, domain, microsite);
        }

        /// <summary>
        /// Returns early until the batch is full or, when flushing, non-empty; otherwise names the
        /// file by index count plus one, e.g. after two files the next is "3".
        /// </summary>
        protected virtual void AttemptBatchCreateSitemapFile(SitemapIndex sitemapIndex, List<SitemapUrl> batch, WebSite website, string domain, string microsite, Uri baseUri, bool flush = false)
        {
            // Read from the repository on every call, so once per URL added; a maximum of zero or
            // below makes every call write.
            var maximumBatchSize = this.UnitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<int>("SEO_SitemapMaximumUrlNumber", website);

            // Writes once the batch reaches the maximum, so a file has at most maximum
            // URLs; with 500, the 500th URL triggers the write.
            if (batch.Count < maximumBatchSize && (batch.Count <= 0 || !flush))
            {
                return;
            }

            var sitemapFilepath = this.SitemapFileGenerator.GenerateSitemapFile((sitemapIndex.Count + 1).ToString(), new SitemapUrlSet(batch), website.Id, domain, microsite);
            // With microsite "shop" and returned path "3.xml", the index entry becomes
            // "shop/3.xml" resolved against baseUri.
            if (microsite != string.Empty)
            {
                sitemapFilepath = string.Format("{0}/{1}", microsite, sitemapFilepath);
            }

            // Cleared in place because the caller keeps adding to this same list instance.
            batch.Clear();

            // Adding here advances sitemapIndex.Count, which names the next file.
            sitemapIndex.Add(new Sitemap(new Uri(baseUri, sitemapFilepath)));
        }

        /// <summary>
        /// Keeps a category when its own id or any descendant's id is a search-result id, so a
        /// parent whose products sit only in subcategories is kept.
        /// </summary>
        protected virtual List<Guid> RetrieveCategoryIdsWithProducts(List<Category> categories, List<Guid> searchResultCategoryIds)
        {
            return categories.Where(category => this.ContainsCategory(category, searchResultCategoryIds)).Select(category => category.Id).ToList();
        }
        protected virtual bool ContainsCategory(Category category, List<Guid> searchResultCategoryIds)
        {
            // Recurses through SubCategories and stops at the first match; with parent A, child B
            // and ids {B}, both A and B return true.
            return searchResultCategoryIds.Contains(category.Id) || category.SubCategories.Any(x => this.ContainsCategory(x, searchResultCategoryIds));
        }
    }
}
