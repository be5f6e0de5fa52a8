/*
 * Declares a sitemap pipeline contract whose three operations build a sitemap, submit a sitemap
 * and add sitemap URLs. Each operation takes its own parameter object and returns a matching
 * result type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap
{
    public interface ISitemapPipeline : ISingletonLifetime, IDependency
    {
        BuildSitemapResult BuildSitemap(BuildSitemapParameter parameter);

        SubmitSitemapResult SubmitSitemap(SubmitSitemapParameter parameter);

        AddSitemapUrlsResult AddSiteMapUrls(AddSitemapUrlsParameter parameter);
    }
}
