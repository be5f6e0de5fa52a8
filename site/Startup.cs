[assembly: Microsoft.Owin.OwinStartup(typeof(Jalnotec.Site.Startup))]

namespace Jalnotec.Site
{
    using System.Web.Mvc;
    using Jalnotec.WebFramework.Mvc;
    using Owin;
    using RazorGenerator.Mvc;

    /// <summary>
    /// The OWIN startup of the site: the host calls it once, when the application starts.
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            // The API documentation's routes, before the site's own (its package's start runs first).
            SwaggerConfig.Register(System.Web.Http.GlobalConfiguration.Configuration);

            new SiteStartup().Run(app);

            // The system resources' precompiled views (079), after the Razor engine that Application_Start
            // leaves: "~/Views/Shared/_Zone.cshtml" answers at "~/SystemResources/Views/Shared/_Zone.cshtml".
            ViewEngines.Engines.Add(new PrecompiledMvcEngine(typeof(SiteStartup).Assembly, "~/SystemResources/"));
            // The admin areas' precompiled views (079) at their own paths: "~/Areas/Admin/Views/Search/Indexing.cshtml".
            ViewEngines.Engines.Add(new PrecompiledMvcEngine(typeof(SiteStartup).Assembly, "~/"));
        }
    }
}
