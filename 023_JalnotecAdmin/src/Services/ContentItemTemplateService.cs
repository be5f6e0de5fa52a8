/*
 * Reports how a content item template is used by stored content items, and publishes templates.
 * GetContentItemTemplateCmsState matches content items by class and by a "Group/Name" view path,
 * then checks each matching content key's draft, scheduled and current published items.
 * PublishContentItemTemplates loads each template by id and stamps its newest version with the
 * current user, time and comment. All repositories come from one unit of work, whose Save is
 * called once per published template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Admin.Services;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;

    public class ContentItemTemplateService : IContentItemTemplateService, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRepository<ContentItemTemplate> ContentItemTemplateRepository;
        protected readonly IRepository<ContentItemTemplateVersion> ContentItemTemplateVersionRepository;
        protected readonly IRepository<ContentItem> ContentItemRepository;

        public ContentItemTemplateService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            // The three repositories are taken from this single unit of work, so the publish
            // path's Save call is made on the same unit of work they came from.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentItemTemplateRepository = this.UnitOfWork.GetRepository<ContentItemTemplate>();
            this.ContentItemTemplateVersionRepository = this.UnitOfWork.GetRepository<ContentItemTemplateVersion>();
            this.ContentItemRepository = this.UnitOfWork.GetRepository<ContentItem>();
        }

        public virtual ContentItemTemplateCmsState GetContentItemTemplateCmsState(ContentItemTemplate contentItemTemplate)
        {
            // The view path is the template name, prefixed with its group when the group is not
            // blank; for example, group "Blog" and name "Post" give "Blog/Post".
            var templateView = contentItemTemplate.Name;
            if (!contentItemTemplate.Group.IsBlank())
            {
                templateView = contentItemTemplate.Group + "/" + templateView;
            }

            // Captured once so every content key is judged against the same instant.
            var dateTimeNow = DateTimeOffset.Now;
            var contentItemKeys = this.ContentItemRepository.GetTableAsNoTracking()
                .Where(o => o.Class.Equals(contentItemTemplate.ContentItemClass, StringComparison.OrdinalIgnoreCase) && o.TemplateView.Equals(templateView, StringComparison.OrdinalIgnoreCase))
                .Select(o => o.ContentKey)
                .Distinct();
            // No content item with this class and view path means the template is not referenced
            // at all.
            if (!contentItemKeys.Any())
            {
                return ContentItemTemplateCmsState.NotUsed;
            }

            foreach (var contentKey in contentItemKeys)
            {
                var contentItems = this.ContentItemRepository.GetTableAsNoTracking().Where(o => o.ContentKey.Equals(contentKey));
                var draftContentItem = contentItems.FirstOrDefault(o => o.PublishOn == null);
                var publishedScheduledContentItems = contentItems.Where(o => o.PublishOn > dateTimeNow);
                var publishedContentItem = contentItems.Where(o => o.PublishOn <= dateTimeNow).OrderByDescending(o => o.PublishOn).FirstOrDefault();
                // A key is skipped only when none of its draft, its future-scheduled items or its
                // current published item uses this class and view path, and a matching published
                // item that is retracted counts as not using it. For example, a key whose draft
                // uses another view, with nothing scheduled and a retracted published item, is
                // skipped.
                if ((draftContentItem == null
                     || !draftContentItem.Class.Equals(contentItemTemplate.ContentItemClass, StringComparison.OrdinalIgnoreCase)
                     || !draftContentItem.TemplateView.Equals(templateView, StringComparison.OrdinalIgnoreCase))
                    && (!publishedScheduledContentItems.Any(o => o.Class.Equals(contentItemTemplate.ContentItemClass, StringComparison.OrdinalIgnoreCase) && o.TemplateView.Equals(templateView, StringComparison.OrdinalIgnoreCase))
                        && (publishedContentItem == null
                            || !publishedContentItem.Class.Equals(contentItemTemplate.ContentItemClass, StringComparison.OrdinalIgnoreCase)
                            || !publishedContentItem.TemplateView.Equals(templateView, StringComparison.OrdinalIgnoreCase)
                            || publishedContentItem.IsRetracted)))
                {
                    continue;
                }

                // The first key that still references the template decides the result, so later
                // keys are not examined.
                return ContentItemTemplateCmsState.NeedsToBePublished;
            }

            // Reached only when every matching key was skipped, meaning only older, superseded
            // items carry the template.
            return ContentItemTemplateCmsState.Live;
        }

        public virtual void PublishContentItemTemplates(IEnumerable<Guid> contentItemTemplateIds, string comment)
        {
            // Each id is looked up and published in turn; because each publish saves, templates
            // handled before a failure stay saved.
            foreach (var contentItemTemplate in contentItemTemplateIds.Select(contentItemTemplateId => this.ContentItemTemplateRepository.Get(contentItemTemplateId)))
            {
                this.PublishContentItemTemplate(contentItemTemplate, comment);
            }
        }

        protected virtual void PublishContentItemTemplate(ContentItemTemplate contentItemTemplate, string comment)
        {
            // Status is stored as the enum name string.
            contentItemTemplate.Status = FrontEndResourceStatus.Published.ToString();
            // Null when no user profile is present in the admin context.
            contentItemTemplate.LastEditedById = AdminContext.Current.UserProfile?.Id;
            contentItemTemplate.LastEditedOn = DateTimeProvider.Current.Now;

            var mostRecentVersion = this.GetMostRecentContentItemTemplateVersion(contentItemTemplate);
            this.PublishContentItemTemplateVersion(mostRecentVersion, comment);

            this.UnitOfWork.Save();
        }

        protected virtual void PublishContentItemTemplateVersion(ContentItemTemplateVersion contentItemTemplateVersion, string comment)
        {
            contentItemTemplateVersion.PublishedById = AdminContext.Current.UserProfile?.Id;
            contentItemTemplateVersion.PublishedOn = DateTimeProvider.Current.Now;
            contentItemTemplateVersion.Comment = comment;
        }

        /// <summary>
        /// The newest version is the one with the highest VersionNumber. When none exists, version
        /// 1 is created and added to the template's Versions collection rather than inserted
        /// through the version repository.
        /// </summary>
        protected virtual ContentItemTemplateVersion GetMostRecentContentItemTemplateVersion(ContentItemTemplate contentItemTemplate)
        {
            var version = this.ContentItemTemplateVersionRepository.GetTable().Where(o => o.ContentItemTemplateId == contentItemTemplate.Id).OrderByDescending(o => o.VersionNumber).FirstOrDefault();
            if (version == null)
            {
                version = new ContentItemTemplateVersion
                {
                    VersionNumber = 1
                };
                contentItemTemplate.Versions.Add(version);
            }

            return version;
        }
    }
}
