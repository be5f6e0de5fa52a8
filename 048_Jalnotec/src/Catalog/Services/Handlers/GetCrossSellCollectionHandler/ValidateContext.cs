/*
 * Gates the cross-sell pipeline at Order 500, the lowest of its handlers. It fails with the
 * settings call's own code and message if product settings cannot be loaded, and with Forbidden
 * when the settings say the caller cannot see products. Otherwise it passes the result on
 * untouched.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetCrossSellCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetCrossSellCollectionParameter, GetCrossSellCollectionResult>
    {
        private readonly IProductService _productService;

        public override int Order => 500;

        public ValidateContext(IProductService productService)
        {
            this._productService = productService;
        }

        public override GetCrossSellCollectionResult Execute(IUnitOfWork unitOfWork, GetCrossSellCollectionParameter parameter, GetCrossSellCollectionResult result)
        {
            // The settings result is used only for this check and is not kept;
            // CreateCrossSellProductDtos fetches it again itself.
            var getProductSettingsResult = this._productService.GetSettings(new GetSettingsParameter());
            if (getProductSettingsResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, getProductSettingsResult.SubCode, getProductSettingsResult.Message);
            }

            // The settings call can succeed while still denying access, so both outcomes are
            // checked separately.
            if (!getProductSettingsResult.CanSeeProducts)
            {
                return this.CreateErrorServiceResult<GetCrossSellCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
