/*
 * Renders email templates against an ExpandoObject model. DotLiquid cannot read an ExpandoObject's
 * dynamic members, so the model is copied into dictionaries. The copy goes one level deep, and the
 * result is exposed to the template as "Model".
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Templating
{
    public class EmailTemplateRenderer : DotLiquidRenderer, IEmailTemplateRenderer
    {
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;

        public EmailTemplateRenderer(ICacheManager cacheManager, Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService, PerformanceSettings performanceSettings)
            : base(cacheManager, cdnContentUrlReplacementService, performanceSettings)
        {
        }

        public string Render(string template, ExpandoObject model)
        {
            var parameters = new Dictionary<string, object>();
            var expandoObject = new Dictionary<string, object>();
            // Top-level ExpandoObject values become dictionaries, and sequences of them become
            // lists of dictionaries. Anything nested deeper is left as is. Example: {Order: {Id:
            // 5}, Lines: [{Sku: "A"}]} lets the template read Model.Order.Id and
            // Model.Lines[0].Sku.
            foreach (var kvp in model)
            {
                if (kvp.Value is IEnumerable<ExpandoObject>)
                {
                    expandoObject[kvp.Key] = ((IEnumerable<ExpandoObject>)kvp.Value).Select(p => new Dictionary<string, object>(p)).ToList();
                }
                else if (kvp.Value is ExpandoObject)
                {
                    expandoObject[kvp.Key] = new Dictionary<string, object>((ExpandoObject)kvp.Value);
                }
                else
                {
                    expandoObject[kvp.Key] = kvp.Value;
                }
            }

            parameters["Model"] = expandoObject;

            // No versionId is passed, so the compiled template is cached by the MD5 of the
            // template text.
            return this.RenderTemplate(template, parameters);
        }
    }
}
