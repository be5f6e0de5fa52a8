/*
 * Loads the VMI bin that the note will attach to through the bin service and keeps it on
 * result.VmiBin. When the service reports failure, its sub-code and message become the chain's
 * error, and the later AddVmiNote handler never runs.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiNoteHandler
{
    [DependencyName(nameof(GetVmiBin))]
    public sealed class GetVmiBin : HandlerBase<AddVmiNoteParameter, AddVmiNoteResult>
    {
        private readonly IVmiBinService vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService) => this.vmiBinService = vmiBinService;

        public override int Order => 600;

        public override AddVmiNoteResult Execute(IUnitOfWork unitOfWork, AddVmiNoteParameter parameter, AddVmiNoteResult result)
        {
            var getVmiBinResult = this.vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));
            if (getVmiBinResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiBinResult.SubCode, getVmiBinResult.Message);
            }

            // Stored for later handlers; AddVmiNote itself still takes the bin id from the
            // parameter.
            result.VmiBin = getVmiBinResult.VmiBin;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
