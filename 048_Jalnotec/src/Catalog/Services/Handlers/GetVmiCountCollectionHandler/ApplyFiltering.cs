/*
 * Narrows the VMI count query to one bin, then applies the optional filters from the parameter.
 * These are one count per creator or an exact creator match, a single count id, and a day range on
 * CreatedOn.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ApplyFiltering")]
    public sealed class ApplyFiltering : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        public override int Order => 800;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            result.VmiCountQuery = result.VmiCountQuery.Where(o => o.VmiBinId == parameter.VmiBinId);
            if (parameter.GetUniqueByUser)
            {
                // Counts with an empty CreatedBy are dropped before grouping, so they never appear
                // in the one-per-creator list.
                IQueryable<IGrouping<string, Data.Entities.VmiCount>> countsByCreator = result.VmiCountQuery.Where(o => o.CreatedBy != string.Empty).GroupBy(o => o.CreatedBy);
                if (parameter.Username.IsNotBlank())
                    countsByCreator = countsByCreator.Where(o => o.Key.Contains(parameter.Username));
                // ToList runs the query at this point, so the id and date filters below and all
                // later steps work on the in-memory list.
                result.VmiCountQuery = countsByCreator.OrderBy(o => o.Key).Select(o => o.FirstOrDefault()).ToList().AsQueryable();
            }
            else if (parameter.Username.IsNotBlank())
                result.VmiCountQuery = result.VmiCountQuery.Where(o => o.CreatedBy == parameter.Username);
            if (parameter.VmiCountId.HasValue)
                result.VmiCountQuery = result.VmiCountQuery.Where(o => o.Id == parameter.VmiCountId.Value);
            if (parameter.PreviousCountFromDate.HasValue)
            {
                // Only the date part is kept, and its kind is set to Unspecified, because
                // DateTimeOffset rejects a Utc or Local DateTime whose kind disagrees with the
                // zero offset. The start of the day is inclusive.
                var fromDate = new DateTimeOffset(DateTime.SpecifyKind(parameter.PreviousCountFromDate.Value.Date, DateTimeKind.Unspecified), TimeSpan.Zero);
                result.VmiCountQuery = result.VmiCountQuery.Where(o => o.CreatedOn >= fromDate);
            }
            if (parameter.PreviousCountToDate.HasValue)
            {
                // One day is added and the bound is exclusive, so the whole To day is included. A
                // value of day D at 15:30 gives D+1 at 00:00 +00:00.
                var toDate = new DateTimeOffset(DateTime.SpecifyKind(parameter.PreviousCountToDate.Value.Date.AddDays(1.0), DateTimeKind.Unspecified), TimeSpan.Zero);
                result.VmiCountQuery = result.VmiCountQuery.Where(o => o.CreatedOn < toDate);
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
