/*
 * Configures DotLiquid's global settings once at startup, before any template is parsed. It marks
 * templates as thread-safe by default and switches to the C# naming convention. It then registers
 * the custom tags under the names templates use inside [% %]. It also scans the dependency
 * assemblies for enums marked AllowEnumInTemplate and registers them so templates can render them.
 */
using System.Linq;
using DotLiquid;
using DotLiquid.NamingConventions;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Templating.DotLiquidTags;
using Owin;
using System.Web.Http;

namespace Jalnotec.WebFramework.Templating
{
    [BootStrapperOrder(50)]
    public class LoadTemplateExtensionsStartupTask : IStartupTask
    {
        private readonly IAssemblyProvider assemblyProvider;

        public LoadTemplateExtensionsStartupTask(IAssemblyProvider assemblyProvider)
        {
            this.assemblyProvider = assemblyProvider;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // DotLiquidRenderer caches one compiled template per key and renders it for concurrent
            // requests, so templates are flagged for multi-threaded use by default.
            Template.DefaultIsThreadSafe = true;
            // Templates reference members by their C# names, such as Model.Title, instead of
            // DotLiquid's default lowercase-with-underscores names.
            Template.NamingConvention = new CSharpNamingConvention();
            // A tag missing from this list is registered as UnsupportedTag the first time
            // DotLiquidRenderer meets it during parsing.
            Template.RegisterTag<NavigationMenuTag>("navigationMenu");
            Template.RegisterTag<NavigationMenuItemTag>("navigationMenuItem");
            Template.RegisterTag<AccountNavigationMenuTag>("accountNavigationMenuTag");
            Template.RegisterTag<UrlForPageTag>("urlForPage");
            Template.RegisterTag<UrlForTag>("urlFor");
            Template.RegisterTag<ZoneTag>("zone");
            Template.RegisterTag<NowTag>("now");
            Template.RegisterTag<TemplateZoneTag>("templateZone");
            Template.RegisterTag<SiteMessageTag>("siteMessage");
            Template.RegisterTag<TranslateTag>("translate");
            Template.RegisterTag<ThemedPartialTag>("themedPartial");
            Template.RegisterTag<PartialViewTag>("partialView");
            Template.RegisterTag<PhoneRegexTag>("phoneRegex");
            Template.RegisterTag<EmailRegexTag>("emailRegex");
            Template.RegisterTag<ScriptBlock>("script");
            Template.RegisterTag<ReCaptchaTag>("reCaptcha");
            Template.RegisterTag<RecommendedProductsTag>("recommendedProducts");

            foreach (var assembly in this.assemblyProvider.PotentialDependencyAssemblies)
            {
                foreach (var type in assembly.GetTypesWithLoaderExceptions().Where(o => o.IsEnum && o.GetCustomAttributes(typeof(AllowEnumInTemplate), false).Length > 0))
                {
                    // Enum values render as their names through ToString.
                    Template.RegisterSafeType(type, o => o.ToString());
                }
            }
        }
    }
}
