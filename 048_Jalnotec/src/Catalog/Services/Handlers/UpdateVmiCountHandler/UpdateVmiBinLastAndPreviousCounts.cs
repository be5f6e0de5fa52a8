/*
 * The newest and second-newest counts of result.VmiBin are copied onto the bin's last-count and
 * previous-count fields, with VmiCounts ordered by CreatedOn descending. result.VmiBin must be set
 * before this handler runs at Order 900.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiCountHandler
{
    [DependencyName("UpdateVmiBinLastAndPreviousCounts")]
    public sealed class UpdateVmiBinLastAndPreviousCounts : HandlerBase<UpdateVmiCountParameter, UpdateVmiCountResult>
    {
        public override int Order
        {
            get { return 900; }
        }

        public override UpdateVmiCountResult Execute(IUnitOfWork unitOfWork, UpdateVmiCountParameter parameter, UpdateVmiCountResult result)
        {
            var vmiBin = result.VmiBin;
            var vmiCounts = vmiBin.VmiCounts.OrderByDescending(o => o.CreatedOn).ToList();
            // First expects at least one count and throws InvalidOperationException on an empty
            // list.
            var lastCount = vmiCounts.First();
            var previousCount = vmiCounts.ElementAtOrDefault(1);

            // For example, counts of 10 at 09:00 and 12 at 10:00 give LastCountQty 12 and
            // PreviousCountQty 10. With a single count, the previous fields become 0, null and an
            // empty user name.
            vmiBin.PreviousCountQty = previousCount != null ? previousCount.Count : 0M;
            vmiBin.PreviousCountDate = previousCount?.CreatedOn;
            vmiBin.PreviousCountUserName = previousCount?.CreatedBy ?? string.Empty;

            vmiBin.LastCountQty = lastCount.Count;
            vmiBin.LastCountDate = lastCount.CreatedOn;
            vmiBin.LastCountUserName = lastCount.CreatedBy;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
