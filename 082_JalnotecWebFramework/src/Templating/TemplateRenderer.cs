/*
 * Renders content templates and adds three flags for the page's content mode: editing, previewing
 * or viewing. The content-item overload copies every public property of the item into "Model" and
 * of the current page into "CurrentPage". The copy is needed because DotLiquid will not read
 * members of arbitrary objects. All three overloads finish in the base RenderTemplate, and only
 * the first two forward a versionId to key the compiled-template cache.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Templating
{
    public class TemplateRenderer : DotLiquidRenderer, ITemplateRenderer
    {
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;

        public TemplateRenderer(ICacheManager cacheManager, IContentCacheKeyProvider contentCacheKeyProvider, Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService, PerformanceSettings performanceSettings)
            : base(cacheManager, cdnContentUrlReplacementService, performanceSettings)
        {
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
        }

        public string Render(string template, ContentItemModel contentItemModel, Guid? versionId = null)
        {
            var parameters = new Dictionary<string, object>();
            var model = new Dictionary<string, object>();
            // GetType() yields the runtime type, so properties declared on subclasses of
            // ContentItemModel are copied too; values are read once, at render time.
            foreach (var propertyInfo in contentItemModel.GetType().GetProperties())
            {
                model[propertyInfo.Name] = propertyInfo.GetValue(contentItemModel);
            }

            var currentPage = new Dictionary<string, object>();
            // Reads the current request's page from PageContext, so this overload depends on a
            // page being set for the request.
            foreach (var propertyInfo in PageContext.Current.Page.GetType().GetProperties())
            {
                currentPage[propertyInfo.Name] = propertyInfo.GetValue(PageContext.Current.Page);
            }

            parameters["Model"] = model;
            parameters["CurrentPage"] = currentPage;

            this.AddAdditionalProperties(parameters);
            return this.RenderTemplate(template, parameters, versionId);
        }

        /// <summary>
        /// The caller's dictionary is modified in place: the three mode keys are added, overwriting
        /// any entries with the same names.
        /// </summary>
        public string Render(string template, Dictionary<string, object> objectToDrop, Guid? versionId = null)
        {
            this.AddAdditionalProperties(objectToDrop);
            return this.RenderTemplate(template, objectToDrop, versionId);
        }

        /// <summary>
        /// No versionId is available here, so caching falls back to the MD5 of the template text.
        /// </summary>
        public string Render(string template)
        {
            var parameters = new Dictionary<string, object>();
            this.AddAdditionalProperties(parameters);
            return this.RenderTemplate(template, parameters);
        }

        /// <summary>
        /// Exactly one of the three flags is true when the mode is Editing, Previewing or Viewing.
        /// </summary>
        private void AddAdditionalProperties(Dictionary<string, object> objectToDrop)
        {
            // Indexer assignment replaces existing entries instead of throwing on duplicate keys.
            objectToDrop["IsEditingMode"] = PageContext.Current.ContentMode == ContentMode.Editing;
            objectToDrop["IsPreviewingMode"] = PageContext.Current.ContentMode == ContentMode.Previewing;
            objectToDrop["IsViewingMode"] = PageContext.Current.ContentMode == ContentMode.Viewing;
        }
    }
}
