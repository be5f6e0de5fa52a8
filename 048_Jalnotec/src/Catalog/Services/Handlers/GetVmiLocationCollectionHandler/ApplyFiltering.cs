/*
 * Narrows the VMI location query held on the result by each criterion the parameter sets, then
 * passes the result down the handler chain. Each filter is added to the ones before it, so a
 * location must meet them all.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Extensions;

    /// <summary>
    /// Narrows the location query to what the parameter asks for (active locations unless told otherwise, the chosen
    /// ids, names, the primary flag, a name filter); written from the chain's callers, as the bins' ApplyFiltering.
    /// </summary>
    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        public override int Order => 600;

        public override GetVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiLocationCollectionParameter parameter, GetVmiLocationCollectionResult result)
        {
            // Inactive locations drop out by default; only SkipIsActiveCheck keeps them.
            if (!parameter.SkipIsActiveCheck)
            {
                result.VmiLocationQuery = result.VmiLocationQuery.Where(o => o.IsActive);
            }

            // A null or empty id list adds no filter rather than matching nothing.
            if (parameter.VmiLocationIds != null && parameter.VmiLocationIds.Any())
            {
                result.VmiLocationQuery = result.VmiLocationQuery.WhereContains(o => o.Id, parameter.VmiLocationIds);
            }

            // Unlike the ids, a non-null but empty name list is still applied and then matches no
            // location.
            if (parameter.LocationNames != null)
            {
                var names = parameter.LocationNames.ToList();
                result.VmiLocationQuery = result.VmiLocationQuery.Where(o => names.Contains(o.Name));
            }

            if (parameter.IsPrimaryLocation.HasValue)
            {
                result.VmiLocationQuery = result.VmiLocationQuery.Where(o => o.IsPrimaryLocation == parameter.IsPrimaryLocation.Value);
            }

            // A blank Filter adds nothing; otherwise a location's name must contain the text.
            if (parameter.Filter.IsNotBlank())
            {
                result.VmiLocationQuery = result.VmiLocationQuery.Where(o => o.Name.Contains(parameter.Filter));
            }

            // The narrowed query goes on to the next handler with the result.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
