/*
 * Lists the active states tied to the current website, optionally narrowed to one country and
 * sorted by name, then continues the handler chain.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetStateCollectionHandler")]
    public class GetStateCollectionHandler : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 500;

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            var stateTable = unitOfWork.GetRepository<State>().GetTable().Where(x => x.IsActive && x.Websites.Any(y => y.Id == websiteId));
            // Without a CountryId, states from every country are returned; once a country is
            // given, states with no country are excluded.
            if (parameter.CountryId.HasValue)
            {
                stateTable = stateTable.Where(w => w.Country != null && w.Country.Id == parameter.CountryId);
            }

            stateTable = stateTable.OrderBy(o => o.Name);

            // ToList runs the composed filters and ordering and fixes the list before the next
            // handler sees it.
            result.GetStateResults = stateTable.Select(s => new GetStateResult { State = s }).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
