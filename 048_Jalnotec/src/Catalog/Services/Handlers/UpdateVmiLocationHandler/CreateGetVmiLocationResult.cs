/*
 * Turns the VmiLocation into the response object by calling the catalog pipeline with
 * GetCustomerLabel set; GetVmiLocation loaded that location and UpdateVmiLocation modified it. The
 * response is then stored on result.GetVmiLocationResult.
 */
namespace Jalnotec.Catalog.Services.Handlers.UpdateVmiLocationHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CreateGetVmiLocationResult))]
    public sealed class CreateGetVmiLocationResult : HandlerBase<UpdateVmiLocationParameter, UpdateVmiLocationResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CreateGetVmiLocationResult(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order
        {
            get
            {
                // 700 is the highest Order among these location handlers, after
                // UpdateVmiLocation's 600, so the response carries the changed name, flags and
                // note.
                return 700;
            }
        }

        public override UpdateVmiLocationResult Execute(IUnitOfWork unitOfWork, UpdateVmiLocationParameter parameter, UpdateVmiLocationResult result)
        {
            // GetCustomerLabel = true matches the flag GetVmiLocation passed when loading the
            // location.
            Pipelines.Results.CreateGetVmiLocationResultResult createGetVmiLocationResult = catalogPipeline.CreateGetVmiLocationResult(new CreateGetVmiLocationResultParameter { VmiLocation = result.VmiLocation, GetCustomerLabel = true });
            // A failing pipeline call has its SubCode and Message copied onto the result, and
            // NextHandler is not called.
            if (createGetVmiLocationResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, createGetVmiLocationResult.SubCode, createGetVmiLocationResult.Message);
            }

            result.GetVmiLocationResult = createGetVmiLocationResult.GetVmiLocationResult;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
