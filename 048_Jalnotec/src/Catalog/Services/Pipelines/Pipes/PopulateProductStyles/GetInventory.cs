/*
 * Asks the inventory service supplied by the factory for the inventory of the filtered styled
 * children and stores the service's result on the pipeline result. Unlike the caching pipes, it
 * runs without any settings or availability check.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class GetInventory : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private IInventoryServiceFactory _inventoryServiceFactory;

        public GetInventory(IInventoryServiceFactory inventoryServiceFactory)
        {
            this._inventoryServiceFactory = inventoryServiceFactory;
        }

        public int Order => 800;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            var getInventoryResult = this._inventoryServiceFactory.GetInventoryService().GetInventory(new GetInventoryParameter
            {
                Products = result.StyledChildren
            });
            // Any result code other than Success turns the pipeline result into an error carrying
            // the service's sub code and message. In that case GetInventoryResult stays unset.
            if (getInventoryResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, getInventoryResult.SubCode, getInventoryResult.Message);
            }

            result.GetInventoryResult = getInventoryResult;
            return result;
        }
    }
}
