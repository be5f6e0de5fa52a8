/*
 * Narrows the state query from GetStateQuery by an optional state id, an optional single country
 * id and an optional list of country ids. Each of these filters applies only when its value is
 * given. The filters combine as AND, so a country id plus a country list keeps only states that
 * match both. Only active states linked to the current website are kept.
 */
namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using System.Linq;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order
        {
            get { return 600; }
        }

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            if (parameter.StateId.HasValue)
            {
                result.StateQuery = result.StateQuery.Where(o => o.Id == parameter.StateId.Value);
            }

            if (parameter.CountryId.HasValue)
            {
                // Whenever a country filter is given, states without a country are dropped.
                result.StateQuery = result.StateQuery.Where(o => o.Country != null && o.Country.Id == parameter.CountryId);
            }

            if (!parameter.CountryIds.IsNullOrEmpty())
            {
                result.StateQuery = result.StateQuery.Where(o => o.Country != null && parameter.CountryIds.Contains(o.Country.Id));
            }

            // This also applies with no parameters, so an inactive state, or one not assigned to
            // the current website, is not returned even when asked for by id.
            result.StateQuery = result.StateQuery.Where(o => o.IsActive && o.Websites.Any(p => p.Id == websiteId));

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
