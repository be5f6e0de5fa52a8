/*
 * Loads the bin named by parameter.VmiBinId through the bin service and stores it on
 * result.VmiBin, where GetVmiCount then searches its VmiCounts.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiCountHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetVmiBin))]
    public sealed class GetVmiBin : HandlerBase<UpdateVmiCountParameter, UpdateVmiCountResult>
    {
        private readonly IVmiBinService vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService)
        {
            this.vmiBinService = vmiBinService;
        }

        /// <summary>
        /// 600 sits after ValidateContext's 500 and before GetVmiCount's 700, which reads the
        /// result.VmiBin set here.
        /// </summary>
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateVmiCountResult Execute(IUnitOfWork unitOfWork, UpdateVmiCountParameter parameter, UpdateVmiCountResult result)
        {
            GetVmiBinResult getVmiBinResult = vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
            // Any non-success service result is passed through with its own SubCode and Message,
            // and the chain stops without calling NextHandler.
            if (getVmiBinResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
            }

            result.VmiBin = getVmiBinResult.VmiBin;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
