/*
 * Archives each VMI bin that GetVmiBins (600) placed on the result, then continues the chain. A
 * null list ends it with NotFound.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinsHandler
{
    [DependencyName(nameof(RemoveVmiBins))]
    public sealed class RemoveVmiBins : HandlerBase<BatchRemoveVmiBinParameter, BatchRemoveVmiBinResult>
    {
        public override int Order => 700;

        public override BatchRemoveVmiBinResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiBinParameter parameter, BatchRemoveVmiBinResult result)
        {
            // GetVmiBins only moves on with a list whose length matches the request, so this
            // guards the case where that step did not set one.
            if (result.VmiBins == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            }

            // All bins are archived in one pass. Nothing here stops partway through on a single
            // bin.
            foreach (var vmiBin in result.VmiBins)
            {
                vmiBin.Archive();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
