/*
 * Keeps the content revisions of a ContentManager: appends new revisions and picks which one to
 * show. AddContent numbers each revision per language, device type and persona, then queues it for
 * insert through the unit of work once the manager has an id. CurrentContent chooses a lookup by
 * the current content mode and passes it to the content provider. When no revision is found, it
 * falls back to an unsaved placeholder.
 */
using System;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Caching;
using Jalnotec.Core.Interfaces.Plugins;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.EntityUtilities
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyDefault(typeof(IContentManagerUtilities), Fallback = false)]
    public class ContentManagerUtilities : EntityUtilities<ContentManager>, IContentManagerUtilities
    {
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IContentProvider ContentProvider;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        public ContentManagerUtilities(
            IUnitOfWorkFactory unitOfWorkFactory, 
            IContentModeProvider contentModeProvider, 
            IContentProvider contentProvider,
            IPerRequestCacheManager perRequestCacheManager) : base(unitOfWorkFactory)
        {
            this.ContentModeProvider = contentModeProvider;
            this.ContentProvider = contentProvider;
            this.PerRequestCacheManager = perRequestCacheManager;
        }

        public virtual void AddContent(ContentManager contentManager, Content value)
        {
            // A revision that is already attached is left as it is, so its number and manager link
            // are not worked out again and no second insert is queued.
            if (contentManager.Contents.Contains(value))
            {
                return;
            }

            value.ContentManager = contentManager;
            value.ContentManagerId = contentManager.Id;
            // Each language, device type (compared ignoring case) and persona has its own revision
            // count. The new number is the highest existing one plus one, or 1 when there is none,
            // because FirstOrDefault gives 0. For example, existing revisions 1 and 3 for the same
            // combination give 4.
            value.Revision = contentManager.Contents.Where(c => c.LanguageId.Equals(value.LanguageId))
                .Where(c => c.DeviceType.EqualsIgnoreCase(value.DeviceType)).Where(c => c.PersonaId.Equals(value.PersonaId))
                .OrderByDescending(c => c.Revision).Select(c => c.Revision).FirstOrDefault() + 1;
            contentManager.Contents.Add(value);

            // A manager with an empty id has not been stored yet, so the revision only joins its
            // collection and is not inserted here.
            if (contentManager.Id == Guid.Empty)
            {
                return;
            }
            this.UnitOfWork.GetRepository<Content>().Insert(value);
        }

        public Content CurrentContent(ContentManager contentManager)
        {
            Content result = null;
            // Only Editing and Previewing look at unapproved or upcoming revisions. Every other
            // mode goes straight to the approved revision below.
            switch (this.ContentModeProvider.CurrentContentMode)
            {
                case ContentMode.Editing:
                case ContentMode.Previewing:
                    result = this.GetCurrentUnapprovedRevision(contentManager) ?? this.GetCurrentOrFutureApprovedRevision(contentManager);
                    break;
            }

            if (result == null)
            {
                result = this.GetCurrentApprovedRevision(contentManager);
            }

            // The placeholder exists only in memory: it is not added to the manager or inserted.
            // It is stamped approved and published now, with the website's default language and
            // the default persona.
            if (result == null)
            {
                result = new Content
                {
                    Revision = 1,
                    SubmittedForApprovalOn = DateTimeProvider.Current.Now,
                    PublishToProductionOn = DateTimeProvider.Current.Now,
                    CreatedByAdminUserProfile = null,
                    ApprovedOn = DateTimeProvider.Current.Now,
                    ApprovedByAdminUserProfile = null,
                    Language = UnitOfWork.GetTypedRepository<ILanguageRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id),
                    Persona = UnitOfWork.GetTypedRepository<IPersonaRepository>().GetDefault()
                };
            }

            return result;
        }

        private Content GetCurrentUnapprovedRevision(
            ContentManager contentManager,
            Language language = null,
            DeviceTypeProvider.DeviceType? deviceType = null,
            Persona persona = null)
        {
            return this.ContentProvider.GetCurrentUnapprovedRevision(contentManager, language, deviceType, persona, false);
        }

        private Content GetCurrentOrFutureApprovedRevision(ContentManager contentManager)
        {
            return this.ContentProvider.GetCurrentOrFutureApprovedRevision(contentManager);
        }

        public virtual Content GetCurrentApprovedRevision(ContentManager contentManager)
        {
            // The EmailListCustomLanguage entry takes priority over AccountActivation_Language.
            // When neither is cached, the language passed on is null.
            var language = this.PerRequestCacheManager.Get<Language>("EmailListCustomLanguage")
                ?? this.PerRequestCacheManager.Get<Language>("AccountActivation_Language");
            return this.ContentProvider.GetCurrentApprovedRevision(contentManager, language);
        }
    }
}
