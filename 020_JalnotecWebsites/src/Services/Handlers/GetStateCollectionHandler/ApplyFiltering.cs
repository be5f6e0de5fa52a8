/*
 * Narrows the state query by the optional id and country criteria, then always keeps only active
 * states linked to the current website. Each condition adds another Where, so all supplied
 * criteria must hold together.
 */
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 600;

        public override GetStateCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetStateCollectionParameter parameter,
          GetStateCollectionResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;
            if (parameter.StateId.HasValue)
                result.StateQuery = result.StateQuery.Where(o => o.Id == parameter.StateId.Value);
            if (parameter.CountryId.HasValue)
                result.StateQuery = result.StateQuery.Where(o => o.Country != null && o.Country.Id == parameter.CountryId);
            // A null or empty CountryIds list applies no filter, while a non-empty list keeps
            // states whose country id is in it.
            if (!parameter.CountryIds.IsNullOrEmpty())
                result.StateQuery = result.StateQuery.Where(o => o.Country != null && parameter.CountryIds.Contains(o.Country.Id));
            // This restriction applies even when no other filter is given, so inactive states and
            // states not assigned to this website are never returned.
            result.StateQuery = result.StateQuery.Where(o => o.IsActive && o.Websites.Any(p => p.Id == websiteId));
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
