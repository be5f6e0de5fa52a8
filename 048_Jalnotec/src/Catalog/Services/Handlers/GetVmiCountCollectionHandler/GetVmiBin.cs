/*
 * Checks that the requested bin can be loaded through the bin service before the count query is
 * built. If it can't, the chain fails with the service's sub code and message.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("GetVmiBin")]
    public sealed class GetVmiBin : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        private readonly IVmiBinService _vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService) => this._vmiBinService = vmiBinService;

        /// <summary>
        /// Order 600 places this between the VMI check at 500 and the count query at 700 in this
        /// namespace.
        /// </summary>
        public override int Order => 600;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // Only the status of the returned bin is used; the bin itself is not kept on the
            // result.
            GetVmiBinResult vmiBin = _vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
            if (vmiBin.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<GetVmiCountCollectionResult>(result, vmiBin.SubCode, vmiBin.Message);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
