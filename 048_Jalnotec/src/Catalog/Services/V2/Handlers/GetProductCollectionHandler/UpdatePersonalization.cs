/*
 * Auto-assigns guest personas from the personalization events recorded for the current session, at
 * order 2500, after CreatePersonalization writes this request's events at 2400. It counts events
 * per persona id, then keeps personas that the site context does not already hold and that appear
 * in AutoAssignGuestUserPersonas. A persona is assigned when its count reaches its
 * AutoAssignMinimumActions. New personas are appended to the existing ones and set through the
 * site context service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Events;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("UpdatePersonalization")]
    public sealed class UpdatePersonalization : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<IEventRepository> eventRepository;
        private readonly ISiteContextService siteContextService;

        public UpdatePersonalization(Lazy<IEventRepository> eventRepository, ISiteContextServiceFactory siteContextServiceFactory)
        {
            this.eventRepository = eventRepository;
            // The site context service is taken from the factory once, when the handler is
            // constructed.
            siteContextService = siteContextServiceFactory.GetSiteContextService();
        }

        public override int Order => 2500;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.ApplyPersonalization)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Yields pairs of persona id and event count for events whose SessionId equals the
            // result's session id; a null result means there is nothing to count.
            var counts = eventRepository.Value.GetCounts<DynamicPersonalizationEvent>(o => o.SessionId, result.PersonalizationSessionId, o => o.PersonaId);

            if (counts == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A null persona list in the site context counts as no assigned personas.
            var assignedPersonaIds = parameter.SiteContext.PersonaDtos?.Select(o => o.Id).ToList() ?? new List<Guid>();

            // Ids that do not convert to a Guid become Guid.Empty and are dropped. A persona also
            // in this request's PersonalizationPersonaIds gets one extra count. Example: 2 stored
            // events plus a current match gives 3, which meets a minimum of 3.
            var autoAssignments = counts
                .Select(o => new
                {
                    PersonaId = o.Item1.ToGuidOrEmpty(),
                    EventCount = o.Item2
                })
                .Where(o => o.PersonaId != Guid.Empty && !assignedPersonaIds.Contains(o.PersonaId))
                .Join(
                    result.AutoAssignGuestUserPersonas,
                    o => o.PersonaId,
                    i => i.Id,
                    (o, i) => new
                    {
                        Persona = i,
                        o.EventCount
                    })
                .Select(
                    o => new
                    {
                        o.Persona,
                        EventCount = result.GetProductDataResult?.PersonalizationPersonaIds?.Contains(o.Persona.Id) == true
                            ? o.EventCount + 1
                            : o.EventCount
                    })
                .Where(o => o.EventCount >= o.Persona.AutoAssignMinimumActions)
                .Select(o => o.Persona.Id)
                .ToArray();

            if (autoAssignments.IsNullOrEmpty())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Existing personas come first, followed by the new ones, so the whole set is passed
            // on together.
            assignedPersonaIds.AddRange(autoAssignments);
            siteContextService.SetPersonas(assignedPersonaIds, false);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
