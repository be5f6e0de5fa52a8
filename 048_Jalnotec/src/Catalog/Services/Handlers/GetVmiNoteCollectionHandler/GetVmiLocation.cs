/*
 * In location mode, loads the VMI location named by VmiLocationId through the location service and
 * keeps it on the result. In bin mode, it passes straight through and leaves the check to
 * GetVmiBin. Because both handlers read GetAllBinNotesForLocation in opposite ways, exactly one of
 * them does a lookup for any request.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiNoteCollectionHandler
{
    [DependencyName("GetVmiLocation")]
    public sealed class GetVmiLocation : HandlerBase<GetVmiNoteCollectionParameter, GetVmiNoteCollectionResult>
    {
        private readonly IVmiLocationService _vmiLocationService;

        public GetVmiLocation(IVmiLocationService vmiLocationService)
        {
            this._vmiLocationService = vmiLocationService;
        }

        public override int Order
        {
            get
            {
                return 550;
            }
        }

        public override GetVmiNoteCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiNoteCollectionParameter parameter, GetVmiNoteCollectionResult result)
        {
            if (!parameter.GetAllBinNotesForLocation)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var vmiLocationResult = this._vmiLocationService.GetVmiLocation(new GetVmiLocationParameter(parameter.VmiLocationId));

            // A service failure keeps its own sub-code and message. A success that carries no
            // location becomes NotFound, so VmiLocation is non-null whenever this handler
            // continues in location mode.
            if (vmiLocationResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, vmiLocationResult.SubCode, vmiLocationResult.Message);
            }

            if (vmiLocationResult.VmiLocation == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiLocationNotFound);
            }

            result.VmiLocation = vmiLocationResult.VmiLocation;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
