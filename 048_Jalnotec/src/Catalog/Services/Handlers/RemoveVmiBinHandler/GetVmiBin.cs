/*
 * Fetches the VMI bin to be removed through the VMI bin service and stores it on the result for
 * RemoveVmiBin (700). A failed service call passes its own sub-code and message through unchanged.
 * A successful call with no bin ends the chain with NotFound, so later handlers can count on
 * result.VmiBin being set.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.RemoveVmiBinHandler
{
    [DependencyName(nameof(GetVmiBin))]
    public sealed class GetVmiBin : HandlerBase<RemoveVmiBinParameter, RemoveVmiBinResult>
    {
        private readonly IVmiBinService vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService)
        {
            this.vmiBinService = vmiBinService;
        }

        public override int Order => 600;

        public override RemoveVmiBinResult Execute(IUnitOfWork unitOfWork, RemoveVmiBinParameter parameter, RemoveVmiBinResult result)
        {
            var getVmiBinResult = this.vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
            // Any result code other than Success stops the chain here and keeps the inner
            // service's error details.
            if (getVmiBinResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
            }

            // A successful lookup can still come back without a bin, so that case is checked
            // separately.
            if (getVmiBinResult.VmiBin == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            }

            result.VmiBin = getVmiBinResult.VmiBin;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
