/*
 * Chooses which revision of a content item to show, given a language, a device type and a persona,
 * and falls back to more general content when no exact match exists. The three public methods fill
 * each omitted argument from SiteContext.Current and call ResolveContent. ResolveContent calls
 * GetContent, and for published content retries once in the site's default language. GetContent
 * picks a revision selector (live published, published including scheduled, or draft) and widens
 * the match step by step: device, then persona, then language. FilterContent narrows the item's
 * revisions by language and, if that language's flags ask for it, by persona and device type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Plugins.Content
{
    using Content = Jalnotec.Data.Entities.Content;

    public class ContentProviderMultiLanguage : IContentProvider, IDependency
    {
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IUnitOfWork UnitOfWork;
        private readonly ILanguageRepository languageRepository;
        private readonly IPersonaRepository personaRepository;

        /// <summary>
        /// Both repositories come from the single unit of work obtained here, so every query made
        /// by this instance goes through the same unit of work.
        /// </summary>
        public ContentProviderMultiLanguage(IUnitOfWorkFactory unitOfWorkFactory, IContentModeProvider contentModeProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentModeProvider = contentModeProvider;
            this.languageRepository = this.UnitOfWork.GetTypedRepository<ILanguageRepository>();
            this.personaRepository = this.UnitOfWork.GetTypedRepository<IPersonaRepository>();
        }

        /// <summary>
        /// Returns the newest revision whose publish date has already passed, after any fallback.
        /// </summary>
        public Content GetCurrentApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null)
        {
            if (language == null)
            {
                language = SiteContext.Current.LanguageDto;
            }

            if (!deviceType.HasValue)
            {
                deviceType = SiteContext.Current.DeviceType;
            }

            if (persona == null)
            {
                persona = SiteContext.Current.PersonaDto;
            }

            return this.ResolveContent(contentManager, true, language, deviceType.Value, persona);
        }

        /// <summary>
        /// Passes includeFutureRevisions, so a revision scheduled for a later date can win over one
        /// that is already live.
        /// </summary>
        public Content GetCurrentOrFutureApprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null)
        {
            if (language == null)
            {
                language = SiteContext.Current.LanguageDto;
            }

            if (!deviceType.HasValue)
            {
                deviceType = SiteContext.Current.DeviceType;
            }

            if (persona == null)
            {
                persona = SiteContext.Current.PersonaDto;
            }

            return ResolveContent(contentManager, true, language, deviceType.Value, persona, false, true);
        }

        public Content GetCurrentUnapprovedRevision(ContentManager contentManager, ILanguage language = null, DeviceType? deviceType = null, IPersona persona = null, bool resolveExact = false)
        {
            // The mode check comes before any site-context lookup, so a call outside editing or
            // preview throws even when every argument is supplied.
            if (this.ContentModeProvider.CurrentContentMode != ContentMode.Editing && this.ContentModeProvider.CurrentContentMode != ContentMode.Previewing)
            {
                throw new InvalidOperationException("Content mode is not set to Previewing or Editing.");
            }

            if (language == null)
            {
                language = SiteContext.Current.LanguageDto;
            }

            if (!deviceType.HasValue)
            {
                deviceType = SiteContext.Current.DeviceType;
            }

            if (persona == null)
            {
                persona = SiteContext.Current.PersonaDto;
            }

            return this.ResolveContent(contentManager, false, language, deviceType.Value, persona, resolveExact);
        }

        protected Content LatestPublishedContent(IEnumerable<Content> contentList)
        {
            // A null date becomes MaxValue, so it fails the "on or before now" test. For example,
            // revision 3 dated yesterday, revision 4 dated tomorrow and revision 5 with no date
            // give revision 3.
            return contentList.Where(c => (c.PublishToProductionOn ?? DateTimeOffset.MaxValue) <= DateTimeProvider.Current.Now).OrderByDescending(c => c.PublishToProductionOn ?? DateTimeOffset.MaxValue).ThenByDescending(c => c.Revision).FirstOrDefault();
        }

        protected Content PublishedContent(IEnumerable<Content> contentList)
        {
            // With no time filter, revisions with no PublishToProductionOn are drafts and never
            // qualify, and a later scheduled date wins over an earlier one.
            return contentList.Where(c => c.PublishToProductionOn.HasValue).OrderByDescending(c => c.PublishToProductionOn ?? DateTimeOffset.MaxValue).ThenByDescending(c => c.Revision).FirstOrDefault();
        }

        protected Content LatestUnpublishedContent(IEnumerable<Content> contentList)
        {
            // Only undated revisions count here, and the highest revision number wins regardless
            // of any dates.
            return contentList.Where(c => !c.PublishToProductionOn.HasValue).OrderByDescending(c => c.Revision).FirstOrDefault();
        }

        protected Content ResolveContent(ContentManager contentManager, bool published, ILanguage language, DeviceType deviceType,
            IPersona persona, bool resolveExact = false, bool includeFutureRevisions = false)
        {
            // With no language, neither from the caller nor from the site context, nothing is
            // resolved.
            if (language == null)
            {
                return null;
            }

            Content content = GetContent(contentManager, published, language, deviceType, persona, resolveExact, includeFutureRevisions);

            // Draft lookups return right away and never fall back to the default language.
            if (!published)
            {
                return content;
            }

            LanguageDto defaultLanguage = languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);

            // The retry in the default language passes neither resolveExact nor
            // includeFutureRevisions, so it always uses the live-published selector.
            if (content == null && defaultLanguage != null && language.Id != defaultLanguage.Id)
            {
                content = GetContent(contentManager, true, defaultLanguage, deviceType, persona);
            }

            return content;
        }

        protected Content GetContent(ContentManager contentManager, bool published, ILanguage language, DeviceType deviceType, IPersona persona, bool resolveExact = false, bool includeFutureRevisions = false)
        {
            Func<IEnumerable<Content>, Content> latestContent;

            // Sets which revision wins among the matches. Every FilterContent call below uses this
            // same selector.
            if (published && includeFutureRevisions)
            {
                latestContent = PublishedContent;
            }
            else if (published)
            {
                latestContent = LatestPublishedContent;
            }
            else
            {
                latestContent = LatestUnpublishedContent;
            }

            // An exact lookup makes one attempt with the given device and persona and skips every
            // fallback.
            if (resolveExact)
            {
                return FilterContent(contentManager, latestContent, language, deviceType, persona);
            }

            // The requested device type is tried first, then DeviceType.Default, both with the
            // requested persona.
            Content content = FilterContent(contentManager, latestContent, language, deviceType, persona) ?? FilterContent(contentManager, latestContent, language, DeviceType.Default, persona);

            PersonaDto defaultPersona = personaRepository.GetCachedDefault();

            if (SiteContext.Current.PersonaDtos != null)
            {
                foreach (PersonaDto personaDto in SiteContext.Current.PersonaDtos)
                {
                    // The check sits at the top of the loop, so the loop stops on the next pass
                    // after a match. Personas after a matching one are never tried.
                    if (content != null)
                    {
                        break;
                    }

                    // The requested persona was already tried above, so the loop skips it. A null
                    // persona matches no Id and is never skipped.
                    if (personaDto.Id != persona?.Id)
                    {
                        content = FilterContent(contentManager, latestContent, language, deviceType, personaDto) ?? FilterContent(contentManager, latestContent, language, DeviceType.Default, personaDto);
                    }
                }
            }

            // The site's default persona is tried after the context personas, first with the
            // requested device and then with Default.
            if (content == null)
            {
                content = FilterContent(contentManager, latestContent, language, deviceType, defaultPersona);
            }

            if (content == null)
            {
                content = FilterContent(contentManager, latestContent, language, DeviceType.Default, defaultPersona);
            }

            // As a last resort for published content, persona and device are ignored. The code
            // tries the requested language, then the default language, then every revision of the
            // item.
            if (published && content == null)
            {
                LanguageDto defaultLanguage = languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);

                content = latestContent(contentManager.Contents.Where(o => o.LanguageId == language.Id)) 
                          ?? latestContent(contentManager.Contents.Where(o => o.LanguageId == defaultLanguage?.Id))
                          ?? latestContent(contentManager.Contents);
            }

            return content;
        }

        protected Content FilterContent(ContentManager contentManager, Func<IEnumerable<Content>, Content> latestContent, ILanguage filterLanguage, DeviceType filterDeviceType, IPersona filterPersona)
        {
            string deviceTypeStr = filterDeviceType.ToString();

            // Only the language filter always applies. When the language has neither flag set,
            // persona and device type have no effect, and the first FilterContent call in
            // GetContent already gives the final answer.
            IEnumerable<Content> content = contentManager.Contents.Where(o => o.LanguageId == filterLanguage.Id);

            // Persona matching applies only when the language has persona-specific content, and
            // then filterPersona.Id is read.
            if (filterLanguage.HasPersonaSpecificContent)
            {
                content = content.Where(o => o.PersonaId == filterPersona.Id);
            }

            if (filterLanguage.HasDeviceSpecificContent)
            {
                // For DeviceType.Default, both a stored "None" and a blank DeviceType count as
                // general device content. Matching ignores case because the stored value is
                // compared with the enum's name.
                content = content.Where(o => o.DeviceType.EqualsIgnoreCase(deviceTypeStr) || (filterDeviceType == DeviceType.Default && o.DeviceType.IsBlank()));
            }

            // The selector picks the winning revision from what remains, or returns null if
            // nothing matched.
            return latestContent(content);
        }
    }
}
