/*
 * Loads one VMI bin by reusing the bin collection service. It asks for a collection that holds
 * only the requested id within the given location. Any failure from that call is passed on, an
 * empty reply becomes NotFound, and otherwise the first item is handed on as the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiBinHandler
{

    using Jalnotec.Core.Interfaces.Dependency;
    [DependencyName("GetVmiBin")]
    public sealed class GetVmiBin : HandlerBase<GetVmiBinParameter, GetVmiBinResult>
    {
        private readonly IVmiBinService _vmiBinService;

        public GetVmiBin(IVmiBinService vmiBinService) => this._vmiBinService = vmiBinService;

        public override int Order => 500;

        public override GetVmiBinResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiBinParameter parameter,
          GetVmiBinResult result)
        {
            // The id list holds only VmiBinId, and ExpandProduct is passed through, so the single
            // bin is built the same way as in a collection request.
            GetVmiBinCollectionResult vmiBinCollection = this._vmiBinService.GetVmiBinCollection( new GetVmiBinCollectionParameter(parameter.VmiLocationId)
            {
                VmiBinIds = new List<Guid> {
          parameter.VmiBinId
        },
                ExpandProduct = parameter.ExpandProduct
            });
            // A failed collection call passes its own sub code and message through unchanged.
            if (vmiBinCollection.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<GetVmiBinResult>(result, vmiBinCollection.SubCode, vmiBinCollection.Message);
            // A null list and an empty list are both treated as not found.
            if (vmiBinCollection.GetVmiBinResults == null || vmiBinCollection.GetVmiBinResults.Count < 1)
                return this.CreateErrorServiceResult<GetVmiBinResult>(result, SubCode.NotFound, MessageProvider.Current.Vmi_VmiBinNotFound);
            // This replaces the incoming result object, so later handlers receive the collection's
            // item rather than the object that was passed in.
            result = vmiBinCollection.GetVmiBinResults.First();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
