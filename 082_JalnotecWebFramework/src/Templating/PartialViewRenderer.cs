/*
 * Renders a partial view's text with no variables by passing an empty dictionary and no version id
 * to the base renderer. The compiled template is cached by the MD5 of the text, and CDN rewriting
 * applies as usual.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.WebFramework.Templating
{
    public class PartialViewRenderer : DotLiquidRenderer, IPartialViewRenderer
    {
        public PartialViewRenderer(ICacheManager cacheManager, Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService, PerformanceSettings performanceSettings)
            : base(cacheManager, cdnContentUrlReplacementService, performanceSettings)
        {
        }

        public string Render(string partialView)
        {
            return this.RenderTemplate(partialView);
        }
    }
}
