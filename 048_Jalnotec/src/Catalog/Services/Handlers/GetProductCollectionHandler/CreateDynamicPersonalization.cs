/*
 * Picks the guest-assignable personas tied to the categories being browsed and records them for an
 * anonymous session. Execute goes straight to the next handler unless personalization is requested
 * and the visitor is neither remembered nor a signed-in non-guest user. Category ids come from the
 * parameter's CategoryId, or else from the first product already in the result, limited to the
 * current website. The distinct persona ids are stored on the result, and one event per persona,
 * tagged with the session cookie value, is inserted through the event repository before the chain
 * continues.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Events;
    using Jalnotec.Data.Extensions;

    [DependencyName("CreateDynamicPersonalization")]
    public sealed class CreateDynamicPersonalization : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly IEventRepository eventRepository;
        private readonly ICookieManager cookieManager;

        public CreateDynamicPersonalization(IEventRepository eventRepository, ICookieManager cookieManager)
        {
            this.eventRepository = eventRepository;
            this.cookieManager = cookieManager;
        }

        /// <summary>
        /// Returns 1300, the largest Order value among these collection handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 1300;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // A remembered profile, or a signed-in profile that is not a guest, ends
            // personalization here, so only anonymous or guest visitors get dynamic personas.
            if (!parameter.ApplyPersonalization || SiteContext.Current.RememberedUserProfileDto != null || (SiteContext.Current.UserProfileDto != null && !SiteContext.Current.UserProfileDto.IsGuest))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            List<Guid> categoryIds;
            if (parameter.CategoryId.HasValue)
            {
                categoryIds = new List<Guid>() { parameter.CategoryId.Value };
            }
            else if (parameter.ProductIds != null && parameter.ProductIds.Count > 0 && result.Products != null && result.Products.Count > 0)
            {
                var websiteId = SiteContext.Current.WebsiteDto.Id;
                // Only the first product's categories are used, and only those on the current
                // website: a product listed under three categories on this site yields three ids.
                categoryIds = result.Products.First().Categories?.Where(o => o.WebsiteId == websiteId).Select(o => o.Id).ToList();
            }
            else
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Distinct collapses a persona linked to several of these categories into one id, so
            // the events below hold one row per persona.
            var dynamicPretonalizationPersonas = unitOfWork.GetRepository<CategoryPersonaExtended>()
                .GetTable()
                .WhereContains(o => o.CategoryId, categoryIds)
                .Where(o => o.Persona.AutoAssignGuestUser)
                .Select(o => o.PersonaId)
                .Distinct()
                .ToList();

            if (dynamicPretonalizationPersonas.Count <= 0)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Without this cookie there is no session id to tag events with, so the result is left
            // without personas.
            var sessionIdCookie = cookieManager.Get("JalnotecCacheId");
            if (sessionIdCookie == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.DynamicPersonalizationPersonas = dynamicPretonalizationPersonas;

            // Each event gets a fresh Guid, the cookie value as SessionId and the persona id as
            // text; two personas produce two events in one InsertMany call.
            var analyticsEventStatDtos = dynamicPretonalizationPersonas.Select(o => new DynamicPersonalizationEvent() { Id = Guid.NewGuid(), SessionId = sessionIdCookie, PersonaId = o.ToString() }).ToList();
            this.eventRepository.InsertMany(analyticsEventStatDtos);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
