/*
 * Writes one dynamic personalization event per persona id that the product data step reported,
 * each stamped with this request's personalization session id. It runs at order 2400 in the
 * product collection chain, ahead of UpdatePersonalization at 2500, which counts these events by
 * session. Every return path hands the same parameter and result to the next handler.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Events;
using Jalnotec.Common.Extensions;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("CreatePersonalization")]
    public sealed class CreatePersonalization : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<IEventRepository> eventRepository;

        public CreatePersonalization(Lazy<IEventRepository> eventRepository)
        {
            this.eventRepository = eventRepository;
        }

        public override int Order => 2400;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.ApplyPersonalization)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A missing product data result or a null id list becomes an empty list, so the check
            // below passes control on without writing anything.
            var personaIds = result.GetProductDataResult?.PersonalizationPersonaIds ?? new System.Collections.Generic.List<Guid>();
            if (personaIds.IsNullOrEmpty())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // ToArray builds every event first, so all of them reach the repository in a single
            // InsertMany call.
            var events = personaIds.Select(o => new DynamicPersonalizationEvent()
            {
                Id = Guid.NewGuid(),
                SessionId = result.PersonalizationSessionId,
                PersonaId = o.ToString()
            }).ToArray();
            eventRepository.Value.InsertMany(events);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
