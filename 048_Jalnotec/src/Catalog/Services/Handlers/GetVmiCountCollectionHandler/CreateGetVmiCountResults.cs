/*
 * Turns each loaded VmiCount entity into a count result through the catalog pipeline and collects
 * these results on the result. The first conversion that fails ends the chain with that failure's
 * sub code and message.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{

    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("CreateGetVmiCountResults")]
    public sealed class CreateGetVmiCountResults : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;

        public CreateGetVmiCountResults(ICatalogPipeline catalogPipeline) => this._catalogPipeline = catalogPipeline;

        /// <summary>
        /// Order 1200 follows the query execution step at 1100, which fills VmiCounts.
        /// </summary>
        public override int Order => 1200;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // An empty VmiCounts list makes no pipeline calls, and the chain simply continues.
            foreach (Data.Entities.VmiCount vmiCount in result.VmiCounts)
            {
                CreateGetVmiCountResultResult getVmiCountResult = _catalogPipeline.CreateGetVmiCountResult( new CreateGetVmiCountResultParameter(vmiCount));
                // Results added before a failure stay in GetVmiCountResults on the returned error
                // result.
                if (getVmiCountResult.ResultCode != ResultCode.Success)
                    return this.CreateErrorServiceResult<GetVmiCountCollectionResult>(result, getVmiCountResult.SubCode, getVmiCountResult.Message);
                result.GetVmiCountResults.Add(getVmiCountResult.GetVmiCountResult);
            }
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
