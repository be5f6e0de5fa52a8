/*
 * Recomputes the bin's last-count and previous-count fields after one count has been removed. It
 * drops the removed count from the bin's collection, orders the remaining counts newest first and
 * copies quantity, date and user from the first two. It runs at order 900, after RemoveVmiCount
 * (800).
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiCountHandler
{
    [DependencyName(nameof(UpdateVmiBinLastAndPreviousCounts))]
    public sealed class UpdateVmiBinLastAndPreviousCounts : HandlerBase<RemoveVmiCountParameter, RemoveVmiCountResult>
    {
        public override int Order => 900;

        public override RemoveVmiCountResult Execute(IUnitOfWork unitOfWork, RemoveVmiCountParameter parameter, RemoveVmiCountResult result)
        {
            var vmiBin = result.VmiBin;

            // Update last and previous counts for VmiBin
            vmiBin.VmiCounts.Remove(result.VmiCount);
            // The removed count has left the collection by now, so it cannot reappear as last or
            // previous. For counts made Mon (5), Tue (8) and Wed (3), removing Wed leaves last =
            // Tue 8 and previous = Mon 5.
            var orderedVmiCounts = vmiBin.VmiCounts.OrderByDescending(o => o.CreatedOn).ToList();
            var lastCount = orderedVmiCounts.FirstOrDefault();
            // ElementAtOrDefault returns null when fewer than two counts remain, and the
            // null-conditional reads below turn that into reset values.
            var previousCount = orderedVmiCounts.ElementAtOrDefault(1);

            // With no remaining count in that position, the quantity becomes 0, the date null and
            // the user name an empty string. With one count left, only the previous fields are
            // reset; with none left, both sets are.
            vmiBin.PreviousCountQty = previousCount?.Count ?? 0;
            vmiBin.PreviousCountDate = previousCount?.CreatedOn;
            vmiBin.PreviousCountUserName = previousCount?.CreatedBy ?? string.Empty;
            vmiBin.LastCountQty = lastCount?.Count ?? 0;
            vmiBin.LastCountDate = lastCount?.CreatedOn;
            vmiBin.LastCountUserName = lastCount?.CreatedBy ?? string.Empty;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
