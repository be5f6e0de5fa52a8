/*
 * Turns the VMI location saved by AddVmiLocation (Order 600) into the response shape through the
 * catalog pipeline, asking for the customer label as well, and stores it on the result as
 * GetVmiLocationResult. A failed pipeline call stops the chain with the pipeline's own sub-code
 * and message, so later handlers never see a half-built result.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.AddVmiLocationHandler
{
    [DependencyName(nameof(CreateGetVmiLocationResult))]
    public sealed class CreateGetVmiLocationResult : HandlerBase<AddVmiLocationParameter, AddVmiLocationResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateGetVmiLocationResult(ICatalogPipeline catalogPipeline) => this.catalogPipeline = catalogPipeline;

        public override int Order => 700;

        public override AddVmiLocationResult Execute(IUnitOfWork unitOfWork, AddVmiLocationParameter parameter, AddVmiLocationResult result)
        {
            // Reads result.VmiLocation, which both the restore path and the insert path of
            // AddVmiLocation set before calling on.
            var getVmiLocationResultResult = this.catalogPipeline.CreateGetVmiLocationResult(new CreateGetVmiLocationResultParameter { VmiLocation = result.VmiLocation, GetCustomerLabel = true });
            if (getVmiLocationResultResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getVmiLocationResultResult.SubCode, getVmiLocationResultResult.Message);
            }

            result.GetVmiLocationResult = getVmiLocationResultResult.GetVmiLocationResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
