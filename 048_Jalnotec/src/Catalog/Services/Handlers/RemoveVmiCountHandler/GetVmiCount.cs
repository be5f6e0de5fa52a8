/*
 * Finds the VMI count to remove among the counts of the bin already on the result and stores it
 * there. It ends the chain with NotFound when the ID does not match.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiCountHandler
{
    [DependencyName(nameof(GetVmiCount))]
    public sealed class GetVmiCount : HandlerBase<RemoveVmiCountParameter, RemoveVmiCountResult>
    {
        public override int Order => 700;

        public override RemoveVmiCountResult Execute(IUnitOfWork unitOfWork, RemoveVmiCountParameter parameter, RemoveVmiCountResult result)
        {
            // Only that bin's own counts are searched, so a count ID that belongs to another bin
            // is reported as NotFound.
            result.VmiCount = result.VmiBin.VmiCounts.FirstOrDefault(o => o.Id == parameter.VmiCountId);
            if (result.VmiCount == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_BinCountNotFound);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
