/*
 * Checks through the bin service that the requested VMI bin exists before notes are queried by
 * bin. The check is skipped in location mode.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("GetVmiBin")]
    public sealed class GetVmiBin : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        private readonly IVmiBinService _vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService)
        {
            this._vmiBinService = vmiBinService;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            // In location mode, GetVmiLocation (550) validates the location instead, so the bin id
            // is not used here.
            if (parameter.GetAllBinNotesForLocation)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the outcome of the call is used; the bin returned by the service is not stored
            // on the result.
            var vmiBinResult = this._vmiBinService.GetVmiBin(new GetVmiBinParameter(parameter.VmiBinId));

            if (vmiBinResult.ResultCode != ResultCode.Success)
            {
                // A failed lookup passes the bin service's sub-code and message through and ends
                // the chain.
                return this.CreateErrorServiceResult(result, vmiBinResult.SubCode, vmiBinResult.Message);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
