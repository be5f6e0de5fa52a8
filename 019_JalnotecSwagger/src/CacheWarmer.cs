/*
 * Runs at startup and, when the performance setting enables it, sends a background GET for each
 * configured API version's swagger docs path to the server named by the IdentityServerUrl app
 * setting; startup does not wait for these requests.
 */
using System.Net.Http;
using System.Web.Http;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Owin;

namespace Jalnotec.Swagger
{
    [BootStrapperOrder(99)]
    public class CacheWarmer : IStartupTask, IMultiInstanceDependency
    {
        protected readonly PerformanceSettings PerformanceSettings;

        public CacheWarmer(PerformanceSettings performanceSettings)
        {
            PerformanceSettings = performanceSettings;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            if (PerformanceSettings.EnableSwaggerCacheWarmer)
            {
                // Runs on a thread-pool task so Run returns at once; an exception inside it is not
                // seen by Run.
                System.Threading.Tasks.Task.Run(() =>
                {
                    var url = AppSettingProvider.Current["IdentityServerUrl"];
                    // A blank setting skips every request.
                    if (!url.IsBlank())
                    {
                        var identityUrl = new System.Uri(url);
                        // GetLeftPart(Authority) keeps only scheme, host and port, dropping any
                        // path from the configured URL.
                        var httpClient = new HttpClient {BaseAddress = new System.Uri(identityUrl.GetLeftPart(System.UriPartial.Authority))};

                        ApiConfig.Versions.Each(o =>
                        {
                            // Each request is waited on before the next, so versions are fetched
                            // one at a time; the responses are discarded.
                            httpClient.GetAsync("/swagger/docs/" + o.Key).Wait();
                        });
                    }
                });
            }
        }        
    }
}
