/*
 * Prepares a sitemap build for one website. It reads the maximum URLs per sitemap from that
 * website's SEO settings and records the default language and the live website languages. It also
 * registers a batch callback on result.SitemapUrls. The callback does not run here. Whenever the
 * URL collection invokes it, it forwards the batch to the sitemap pipeline along with the
 * request's website, domain, microsite and base URI, and appends the sitemaps it produces to
 * result.Sitemaps.
 */
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap;

namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.BuildSitemap
{
    public sealed class ValidateContext
        : IPipe<BuildSitemapParameter, BuildSitemapResult>, IMultiInstanceDependency
    {
        private readonly ISitemapPipeline sitemapPipeline;
        private readonly ILanguageRepository languageRepository;

        public ValidateContext(
            ISitemapPipeline sitemapPipeline,
            ILanguageRepository languageRepository)
        {
            this.sitemapPipeline = sitemapPipeline;
            this.languageRepository = languageRepository;
        }

        public int Order => 100;

        public BuildSitemapResult Execute(IUnitOfWork unitOfWork, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // The same number sets the collection's batch size below and the BatchSize passed to
            // each AddSiteMapUrls call, so the batch trigger and the downstream call agree.
            var batchSize = SettingsGroupProvider.Current.Get<SeoSettings>(parameter.Website.Id).SitemapMaximumUrlNumber;

            result.DefaultLanguage = languageRepository.GetCachedDefault(parameter.Website.Id);
            // Only languages flagged IsLive are kept. ToList takes a snapshot, so later additions
            // to WebsiteLanguages do not reach the result.
            result.LiveSiteLanguages = parameter.Website.WebsiteLanguages.Where(o => o.IsLive).ToList();
            
            result.SitemapUrls.OnBatch = (sitemapUrls) =>
            {
                var sitemapParameter = new AddSitemapUrlsParameter
                {
                    SitemapUrls = sitemapUrls,
                    Website = parameter.Website,
                    Domain = parameter.Domain,
                    Microsite = parameter.Microsite,
                    BaseUri = parameter.BaseUri,
                    BatchSize = batchSize
                };

                var sitemapResult = sitemapPipeline.AddSiteMapUrls(sitemapParameter);

                // Return false if there is an error which would cause stop building sitemap urls
                var returnValue = sitemapResult.ResultCode == ResultCode.Success;

                // On failure nothing from this batch is added to result.Sitemaps, and false goes
                // back to whatever invoked OnBatch.
                if (returnValue)
                {
                    foreach (var sitemap in sitemapResult.Sitemaps)
                    {
                        result.Sitemaps.Add(sitemap);
                    }
                }

                return returnValue;
            };

            result.SitemapUrls.BatchSize = batchSize;

            // Runs after the callback is wired, as the last step, so the provider's current
            // website is the one this build is for.
            DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(parameter.Website.Id);
            return result;
        }
    }
}
