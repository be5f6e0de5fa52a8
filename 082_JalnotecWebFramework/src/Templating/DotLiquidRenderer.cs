/*
 * Compiles template text with DotLiquid, caches the compiled template, renders it with a
 * dictionary of local variables, and then optionally rewrites URLs in the output to point at a
 * CDN. Templates use [[ ]] and [% %] as Liquid delimiters, while literal {{ }} and }} pass through
 * untouched. If parsing fails on an unknown tag, that tag name is registered as UnsupportedTag and
 * parsing is retried. Subclasses build the variable dictionary and call the protected
 * RenderTemplate overloads.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DotLiquid;
using DotLiquid.Exceptions;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.WebFramework.Templating.DotLiquidTags;

namespace Jalnotec.WebFramework.Templating
{
    public class DotLiquidRenderer
    {
        protected readonly ICacheManager CacheManager;
        protected readonly Lazy<ICdnContentUrlReplacementService> CdnContentUrlReplacementService;
        protected readonly PerformanceSettings PerformanceSettings;
        /// <summary>
        /// Null when CDN for user files is disabled or the prefix is blank; otherwise holds the
        /// lowercased prefix passed to the URL replacement service.
        /// </summary>
        private readonly string cdnPrefix;

        public DotLiquidRenderer(ICacheManager cacheManager, Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService, PerformanceSettings performanceSettings)
        {
            this.CacheManager = cacheManager;
            this.CdnContentUrlReplacementService = cdnContentUrlReplacementService;
            this.PerformanceSettings = performanceSettings;
            if (this.PerformanceSettings.EnableCdnForUserFiles)
            {
                if (this.PerformanceSettings.CdnPrefix.IsNotBlank())
                    this.cdnPrefix = this.PerformanceSettings.CdnPrefix.ToLowerInvariant();
            }
        }

        protected string RenderTemplate(string template)
        {
            return this.RenderTemplate(template, new Dictionary<string, object>(), null);
        }

        protected string RenderTemplate(string template, Dictionary<string, object> objectToDrop, Guid? versionId = null)
        {
            // With a versionId the key ignores the template text, so any text rendered under the
            // same id reuses the template compiled first; without one, the MD5 of the text is the
            // key.
            var buildTemplateKey = versionId?.ToString() ?? template.Md5Hash();
            var key = $"DotLiquidTemplateRender_{buildTemplateKey}";
            var compiledTemplate = this.CacheManager.Get(key, () =>
            {
                Match m;
                Template result = null;
                // Each parse that fails with "Unknown tag 'foo'" registers foo globally and tries
                // again, so a template with two unknown tags parses three times. Other syntax
                // errors propagate out of the cache factory.
                while (result == null)
                {
                    try
                    {
                        // Literal braces are escaped to {|{ and }|} before [[ ]] become {{ }};
                        // reversing the order would escape the converted delimiters too. Example:
                        // "[[ x ]] {{y}}" becomes "{{ x }} {|{y}|}".
                        result = Template.Parse(template.Replace("{{", "{|{").Replace("}}", "}|}").Replace("[[", "{{").Replace("]]", "}}").Replace("[%", "{%").Replace("%]", "%}"));
                    }
                    catch (SyntaxException ex) when (ex.Message.Contains("Unknown tag") && (m = Regex.Match(ex.Message, "Unknown tag '(?<name>.+)'")).Success)
                    {
                        Template.RegisterTag<UnsupportedTag>(m.Groups["name"].Value);
                    }
                }

                return result;
            });

            // RethrowErrors makes rendering errors throw instead of being written into the output;
            // CurrentCulture governs number and date formatting.
            template = compiledTemplate.Render(new RenderParameters(System.Globalization.CultureInfo.CurrentCulture) { LocalVariables = Hash.FromDictionary(objectToDrop), RethrowErrors = true });
            // Restores the literal braces escaped before parsing, so "{|{y}|}" comes out as
            // "{{y}}".
            template = template.Replace("{|{", "{{").Replace("}|}", "}}");
            if (this.PerformanceSettings.EnableCdnForUserFiles)
            {
                // The lazy service is only created when CDN rewriting is enabled.
                template = this.CdnContentUrlReplacementService.Value.ReplaceUrlsWithCdnUrlsInContent(this.cdnPrefix, template);
            }

            return template;
        }
    }
}
