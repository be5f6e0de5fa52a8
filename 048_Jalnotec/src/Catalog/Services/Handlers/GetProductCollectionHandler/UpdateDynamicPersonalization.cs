/*
 * For anonymous or guest visitors, assigns personas automatically from how often this session has
 * triggered each persona's events, and lets the request continue whatever the outcome. Execute
 * checks the request and the user, loads the cached active personas and reads per-persona event
 * counts for the session from the event repository. It adds each persona that reaches its minimum
 * action count to the personas the site context already holds. The new persona list is written
 * back through the site context service only when it grew and no valid CMS signature is present.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Events;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateDynamicPersonalization")]
    public sealed class UpdateDynamicPersonalization : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private IEventRepository eventRepository;
        private ICookieManager cookieManager;
        private IContentModeProvider contentModeProvider;
        private readonly Jalnotec.Core.Context.ISiteContextService siteContextService;

        public UpdateDynamicPersonalization(IEventRepository eventRepository, ICookieManager cookieManager, ISiteContextServiceFactory siteContextServiceFactory, IContentModeProvider contentModeProvider)
        {
            this.eventRepository = eventRepository;
            this.cookieManager = cookieManager;
            this.contentModeProvider = contentModeProvider;
            // The site context service is taken from the factory once, at construction, and is
            // reused on every call.
            this.siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override int Order
        {
            get { return 1400; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Personalization is skipped when the caller did not ask for it, when a remembered
            // user exists, or when a signed-in user is not a guest. Only anonymous and guest
            // sessions are changed.
            if (!parameter.ApplyPersonalization || SiteContext.Current.RememberedUserProfileDto != null || (SiteContext.Current.UserProfileDto != null && !SiteContext.Current.UserProfileDto.IsGuest))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var activePersonas = GetCachedActivePersonas(unitOfWork);
            // There is nothing to do unless at least one active persona allows auto assignment to
            // guest users.
            if (activePersonas == null || !activePersonas.Any(x => x.AutoAssignGuestUser))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Counts persona events for this session, keyed by the session id read from the
            // "JalnotecCacheId" cookie.
            var personaCounts = this.GetSessionPersonaCountsFromSearch();
            if (personaCounts == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Empty when the context holds no personas, and UpdateAssignedPersonaIds calls
            // Contains and Add on this list.
            var assignedPersonaIds = this.GetCurrentAssignedPersonaIds() ?? new List<string>();

            if (UpdateAssignedPersonaIds(personaCounts, assignedPersonaIds, activePersonas, result.DynamicPersonalizationPersonas) && !this.InCmsShell())
            {
                this.UpdatePersonaCookie(assignedPersonaIds);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static List<PersonaDto> GetCachedActivePersonas(IUnitOfWork unitOfWork)
        {
            // Active personas are looked up as of DateTimeProvider's current time. The list is
            // materialized so that Any can enumerate it once and FirstOrDefault can enumerate it
            // again for each count.
            var result = unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedActivePersonas(DateTimeProvider.Current.Now);
            if (result == null)
            {
                return null;
            }

            return result.ToList();
        }

        private List<Tuple<string, long>> GetSessionPersonaCountsFromSearch()
        {
            var sessionId = this.cookieManager.Get("JalnotecCacheId");
            return this.eventRepository.GetCounts<DynamicPersonalizationEvent>(x => x.SessionId, sessionId, x => x.PersonaId);
        }

        private List<string> GetCurrentAssignedPersonaIds()
        {
            var personaDtos = SiteContext.Current.PersonaDtos;
            if (personaDtos == null)
            {
                return null;
            }

            return personaDtos.Select(o => o.Id.ToString()).ToList();
        }

        private static bool UpdateAssignedPersonaIds(List<Tuple<string, long>> personaCounts, List<string> assignedPersonaIds, List<PersonaDto> activePersonas, IList<Guid> resultDynamicPersonalizationPersonas)
        {
            var result = false;

            foreach (var personaIdCount in personaCounts)
            {
                Guid personaId;
                // Persona ids arrive as strings, and any that do not parse as a Guid are skipped.
                // Parsing also normalizes the text, so the ToString comparisons below match.
                if (!Guid.TryParse(personaIdCount.Item1, out personaId))
                {
                    continue;
                }

                var actionCount = personaIdCount.Item2;

                // A persona listed in the result's DynamicPersonalizationPersonas gets one extra
                // action. For example, with 2 recorded events and a minimum of 3, the extra action
                // makes 3 and the persona is assigned.
                if (resultDynamicPersonalizationPersonas != null && resultDynamicPersonalizationPersonas.Contains(personaId))
                {
                    actionCount++;
                }

                if (assignedPersonaIds.Contains(personaId.ToString()))
                {
                    continue;
                }

                var persona = activePersonas.FirstOrDefault(o => o.Id == personaId);
                // Counts for personas that are not active, or that fall below the persona's
                // AutoAssignMinimumActions, change nothing.
                if (persona == null || actionCount < persona.AutoAssignMinimumActions)
                {
                    continue;
                }

                assignedPersonaIds.Add(personaId.ToString());
                result = true;
            }

            return result;
        }

        private void UpdatePersonaCookie(List<string> assignedPersonaIds)
        {
            // Ids added by UpdateAssignedPersonaIds came from Guid.ToString, so the Guid
            // constructor can read them back.
            var personaIds = assignedPersonaIds.Select(x => new Guid(x)).ToList();
            this.siteContextService.SetPersonas(personaIds, false);
        }

        private bool InCmsShell()
        {
            return this.contentModeProvider.HasValidCmsSignature;
        }
    }
}
