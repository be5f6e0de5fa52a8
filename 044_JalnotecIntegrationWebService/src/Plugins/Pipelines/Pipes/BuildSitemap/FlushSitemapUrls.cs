/*
 * Final step of the sitemap build at order 700, after the Spire page step at 600. It calls Batch
 * on the collected sitemap URLs, then sets the system setting provider's current website id to
 * null, and returns the same result object.
 */
namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.BuildSitemap
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;

    public sealed class FlushSitemapUrls : IPipe<BuildSitemapParameter, BuildSitemapResult>
    {
        public int Order => 700;

        public BuildSitemapResult Execute(IUnitOfWork unitOfWork, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            result.SitemapUrls.Batch();

            DependencyLocator.Current.GetInstance<ISystemSettingProvider>().SetCurrentWebsiteId(null);
            return result;
        }
    }
}
