/*
 * Loads one VMI count by calling the count collection service for the given bin, narrowed to the
 * requested count id. It copies the first returned count onto the result, or reports NotFound when
 * the collection is empty.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("GetVmiCount")]
    public sealed class GetVmiCount : HandlerBase<GetVmiCountParameter, GetVmiCountResult>
    {
        private readonly IVmiCountService _vmiCountService;

        public GetVmiCount(IVmiCountService vmiCountService) => this._vmiCountService = vmiCountService;

        public override int Order => 600;

        public override GetVmiCountResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountParameter parameter,
          GetVmiCountResult result)
        {
            // Only VmiBinId and VmiCountId are set, and the other collection options keep their
            // defaults.
            GetVmiCountCollectionResult vmiCountCollection = this._vmiCountService.GetVmiCountCollection( new GetVmiCountCollectionParameter(parameter.VmiBinId)
            {
                VmiCountId = parameter.VmiCountId
            });
            // A failed collection call passes its own sub code and message through.
            if (vmiCountCollection.ResultCode != ResultCode.Success)
                return this.CreateErrorServiceResult<GetVmiCountResult>(result, vmiCountCollection.SubCode, vmiCountCollection.Message);
            // An empty result list becomes a NotFound error with the bin-count message.
            if (vmiCountCollection.GetVmiCountResults.Count <= 0)
                return this.CreateErrorServiceResult<GetVmiCountResult>(result, SubCode.NotFound, MessageProvider.Current.Vmi_BinCountNotFound);
            // Only the VmiCount of the first item is copied; the rest of that item is not kept.
            result.VmiCount = vmiCountCollection.GetVmiCountResults.First().VmiCount;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
