/*
 * Loads the bin named by parameter.VmiBinId through the bin service and stores it on
 * result.VmiBin, whose VmiNotes GetVmiNote searches next.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiNoteHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetVmiBin))]
    public sealed class GetVmiBin : HandlerBase<UpdateVmiNoteParameter, UpdateVmiNoteResult>
    {
        private readonly IVmiBinService vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService)
        {
            this.vmiBinService = vmiBinService;
        }

        /// <summary>
        /// 600 follows ValidateContext's 500 and precedes GetVmiNote's 700, which depends on
        /// result.VmiBin.
        /// </summary>
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateVmiNoteResult Execute(IUnitOfWork unitOfWork, UpdateVmiNoteParameter parameter, UpdateVmiNoteResult result)
        {
            GetVmiBinResult getVmiBinResult = vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
            // Any non-success service result is passed through with its own SubCode and Message,
            // and the chain stops here.
            if (getVmiBinResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
            }

            result.VmiBin = getVmiBinResult.VmiBin;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
