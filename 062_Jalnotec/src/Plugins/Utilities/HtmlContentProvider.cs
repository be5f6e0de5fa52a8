/*
 * Produces the HTML stored for a content manager record. The Guid overload loads the record with
 * its Contents and hands it to the entity overload. The entity overload takes the current content,
 * optionally rewrites its URLs to the CDN and, in editing or previewing mode, wraps it in a
 * marked-up div. A missing id or an unknown record yields the empty string rather than null.
 */
namespace Jalnotec.Plugins.Utilities
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    public class HtmlContentProvider : IHtmlContentProvider, IDependency
    {
        /// <summary>
        /// Lazy, so the URL replacement service is only resolved when the CDN setting is on and a
        /// call reaches that branch.
        /// </summary>
        protected readonly Lazy<ICdnContentUrlReplacementService> CdnContentUrlReplacementService;
        protected readonly PerformanceSettings PerformanceSettings;

        public HtmlContentProvider(IUnitOfWorkFactory unitOfWorkFactory, IContentModeProvider contentModeProvider, IContentManagerUtilities contentManagerUtilities, Lazy<ICdnContentUrlReplacementService> cdnContentUrlReplacementService, PerformanceSettings performanceSettings)
        {
            // One unit of work is taken at construction and reused for every lookup this instance
            // makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentModeProvider = contentModeProvider;
            this.ContentManagerUtilities = contentManagerUtilities;
            this.CdnContentUrlReplacementService = cdnContentUrlReplacementService;
            this.PerformanceSettings = performanceSettings;
        }

        protected IUnitOfWork UnitOfWork { get; set; }

        protected IContentModeProvider ContentModeProvider { get; set; }

        protected IContentManagerUtilities ContentManagerUtilities { get; set; }

        public virtual string GetHtmlContent(Guid? contentManagerId)
        {
            if (!contentManagerId.HasValue)
            {
                return string.Empty;
            }

            var contentManager = this.UnitOfWork.GetRepository<ContentManager>().GetTableAsNoTracking()
                    .Include(c => c.Contents)
                    .FirstOrDefault(cm => cm.Id == contentManagerId);

            return contentManager == null ? string.Empty : this.GetHtmlContent(contentManager);
        }

        public string GetHtmlContent(ContentManager contentManager)
        {
            var content = this.ContentManagerUtilities.CurrentContent(contentManager);

            if (this.PerformanceSettings.EnableCdnForUserFiles)
            {
                // The Html of the returned content object is overwritten in place with the
                // rewritten version, before it is returned or wrapped.
                content.Html = this.CdnContentUrlReplacementService.Value.ReplaceUrlsWithCdnUrlsInContent(this.PerformanceSettings.CdnPrefix, content.Html);
            }

            // Editing and previewing both get the wrapper; any other mode returns the bare HTML.
            if (this.ContentModeProvider.CurrentContentMode is ContentMode.Editing or ContentMode.Previewing)
            {
                return this.WrapContentForEditing(contentManager, content);
            }

            return content.Html;
        }

        private string WrapContentForEditing(ContentManager contentManager, Content content)
        {
            // True when either ApprovedOn or PublishToProductionOn is unset, and that case gets
            // the first class name below; only content with both dates set gets the plain
            // content-block class.
            var isApproved = !content.ApprovedOn.HasValue || !content.PublishToProductionOn.HasValue;

            return $"<div class='{(isApproved ? "braretia-unapprovedcontent-block" : "braretia-content-block")}' data-contentmanagerid='{contentManager.Id}' data-contentmanagername='{contentManager.Name}'>{content.Html}</div>";
        }
    }
}
