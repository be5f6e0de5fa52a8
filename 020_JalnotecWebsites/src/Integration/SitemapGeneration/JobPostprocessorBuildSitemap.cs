/*
 * Rebuilds the stored sitemaps for every active, unrestricted website. Execute first deletes all
 * existing WebsiteSitemap rows and saves. It then walks the websites and, for each one, works out
 * a protocol, a primary domain and a list of microsites. Each valid base URL, together with its
 * microsite, is passed to the URL aggregator. The job logger must be set before Execute runs,
 * since both outcomes are logged through it.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;

    [DependencyName("BuildSitemap")]
    public class JobPostprocessorBuildSitemap : IJobPostprocessor, IDependency
    {
        protected readonly ISitemapUrlAggregator SitemapUrlAggregator;
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorBuildSitemap(ISitemapUrlAggregator sitemapUrlAggregator, IUnitOfWork unitOfWork)
        {
            this.SitemapUrlAggregator = sitemapUrlAggregator;
            this.UnitOfWork = unitOfWork;
        }

        public IJobLogger JobLogger { get; set; }

        public Jalnotec.Data.Entities.IntegrationJob IntegrationJob { get; set; }

        public void Cancel()
        {
        }

        public virtual void Execute(System.Data.DataSet dataSet, CancellationToken cancellationToken)
        {
            // flush old sitemaps
            var sitemaps = this.UnitOfWork.GetRepository<Jalnotec.Data.Entities.WebsiteSitemap>();
            // The save commits the deletion before any rebuilding starts, so no old rows survive
            // next to the new ones.
            sitemaps.GetTable().Each(sitemaps.Delete);
            this.UnitOfWork.Save();

            // ToList loads the matching websites into memory before the per-website work begins.
            var websites = this.UnitOfWork.GetRepository<Website>().GetTable().Where(x => x.IsActive && !x.IsRestricted).ToList();
            websites.Each(this.BuildWebsiteSiteMap);
        }

        protected virtual void BuildWebsiteSiteMap(Website website)
        {
            // Only the website's HTTPS mode Never gives http; any other mode gives https.
            var protocol = SettingsGroupProvider.Current.Get<SecuritySettings>(website.Id).HttpsMode == HttpsMode.Never ? "http://" : "https://";

            var website_domain = website.DomainName.Split(',', ';')[0].Trim().ToLower();

            var microsites = new List<string>(); // default microsite for website must be empty string
            // A top-level website gets one microsite, the empty string. A child website gets its
            // identifiers trimmed, lowercased, deduplicated and stripped of empties, e.g. "
            // EU,eu,,US" gives "eu" and "us". A child with no identifiers gets none, so nothing is
            // built for it.
            if (website.ParentWebsite == null)
            {
                microsites.Add(string.Empty);
            }
            else if (website.MicroSiteIdentifiers != null)
            {
                microsites.AddRange(website.MicroSiteIdentifiers.Split(',').Select(x => x.Trim().ToLower()).Distinct().Where(x => x != string.Empty));
            }

            var urlString = string.Empty;
            foreach (var microsite in microsites)
            {
                // The base URL is the same for every microsite; the microsite reaches the
                // aggregator only as a separate argument.
                urlString = protocol + website_domain.Trim();

                Uri url;
                // An unparsable URL is logged as a warning and skipped without throwing, and the
                // loop moves on.
                if (!Uri.TryCreate(urlString, UriKind.Absolute, out url))
                {
                    JobLogger.Warning(string.Format("Unable to generate a sitemap for website ({0}) due to invalid uri", urlString));
                }
                else
                {
                    this.SitemapUrlAggregator.RetrieveSitemapUrls(url, website, website_domain, microsite);
                    JobLogger.Info(string.Format("The sitemap for website {0} and domain {1} and microsite {2} has been created", website.Id, website_domain, microsite));
                }
            }
        }
    }
}
