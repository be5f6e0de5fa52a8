/*
 * Turns each VMI location already on the result into a per-location result through the catalog
 * pipeline, appends it to GetVmiLocationResults, then hands off to the next handler. The customer
 * flags from the parameter are passed unchanged to every pipeline call. Processing stops at the
 * first pipeline failure, which becomes this handler's error result.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    [DependencyName("CreateGetVmiLocationResults")]
    public sealed class CreateGetVmiLocationResults : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        private readonly ICatalogPipeline _catalogPipeline;

        public CreateGetVmiLocationResults(ICatalogPipeline catalogPipeline)
        {
            this._catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override GetVmiLocationCollectionResult Execute(IUnitOfWork unitOfWork, GetVmiLocationCollectionParameter parameter, GetVmiLocationCollectionResult result)
        {
            // VmiLocations must already be filled when this runs. An empty list adds nothing, and
            // the chain simply continues.
            foreach (var vmiLocation in result.VmiLocations)
            {
                var pipelineResult = this._catalogPipeline.CreateGetVmiLocationResult(new CreateGetVmiLocationResultParameter
                {
                    VmiLocation = vmiLocation,
                    GetCustomerLabel = parameter.GetCustomerLabel,
                    GetCustomer = parameter.GetCustomer
                });
                if (pipelineResult.ResultCode != ResultCode.Success)
                {
                    // Returns without calling NextHandler, and entries added for earlier locations
                    // stay in GetVmiLocationResults.
                    return this.CreateErrorServiceResult(result, pipelineResult.SubCode, pipelineResult.Message);
                }
                result.GetVmiLocationResults.Add(pipelineResult.GetVmiLocationResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
