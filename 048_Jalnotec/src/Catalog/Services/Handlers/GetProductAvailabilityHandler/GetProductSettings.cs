/*
 * Fetches the product settings once for the availability pipeline and stores them on the result at
 * Order 600. GetAvailability (Order 700) then reuses them, and a failure here ends the chain with
 * the settings call's code and message.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductAvailabilityHandler
{
    [DependencyName("GetProductSettings")]
    public sealed class GetProductSettings : HandlerBase<GetProductAvailabilityParameter, GetProductAvailabilityResult>
    {
        private readonly IProductService _productService;

        public override int Order => 600;

        public GetProductSettings(IProductService productService)
        {
            this._productService = productService;
        }

        public override GetProductAvailabilityResult Execute(IUnitOfWork unitOfWork, GetProductAvailabilityParameter parameter, GetProductAvailabilityResult result)
        {
            var getProductSettingsResult = this._productService.GetSettings(new GetSettingsParameter());
            if (getProductSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetProductAvailabilityResult>(result, getProductSettingsResult.SubCode, getProductSettingsResult.Message);
            }

            // GetAvailability passes this object on to PopulateAvailabilities, so it must be set
            // before that handler runs.
            result.GetProductSettingsResult = getProductSettingsResult;

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
