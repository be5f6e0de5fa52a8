/*
 * Loads every VMI bin named in the batch request through the VMI bin service and stores them on
 * the result for RemoveVmiBins (700). An empty or missing ID list is an invalid request. A failed
 * service call passes its error through. If the number of bins returned does not equal the number
 * of IDs sent, the batch ends with NotFound.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinsHandler
{
    [DependencyName(nameof(GetVmiBins))]
    public sealed class GetVmiBins : HandlerBase<BatchRemoveVmiBinParameter, BatchRemoveVmiBinResult>
    {
        private readonly IVmiBinService vmiBinService;

        public GetVmiBins(IVmiBinService vmiBinService)
        {
            this.vmiBinService = vmiBinService;
        }

        public override int Order => 600;

        public override BatchRemoveVmiBinResult Execute(IUnitOfWork unitOfWork, BatchRemoveVmiBinParameter parameter, BatchRemoveVmiBinResult result)
        {
            // Checked before the service call, so an empty batch never reaches the service.
            if (parameter.VmiBinIds == null || parameter.VmiBinIds.Count == 0)
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidRequest);
            }

            // The page size is set to the number of IDs, so a single page can hold one bin for
            // each requested ID.
            var getVmiBinsResult = this.vmiBinService.GetVmiBinCollection(new GetVmiBinCollectionParameter(parameter.VmiBinIds) { PageSize = parameter.VmiBinIds.Count });
            if (getVmiBinsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiBinsResult.SubCode, getVmiBinsResult.Message);
            }

            // Any mismatch fails the whole batch. For example, three IDs with two bins returned
            // gives NotFound, and no bin reaches the archiving step.
            if (getVmiBinsResult.VmiBins == null || getVmiBinsResult.VmiBins.Count != parameter.VmiBinIds.Count)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            }

            result.VmiBins = getVmiBinsResult.VmiBins;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
