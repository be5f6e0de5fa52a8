[assembly: Owin.OwinStartup(typeof(Jalnotec.Site.Startup))]

namespace Jalnotec.Site
{
    using Jalnotec.WebFramework.Mvc;
    using Owin;

    /// <summary>
    /// The OWIN startup of the site: the host calls it once, when the application starts.
    /// </summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            new SiteStartup().Run(app);
        }
    }
}
