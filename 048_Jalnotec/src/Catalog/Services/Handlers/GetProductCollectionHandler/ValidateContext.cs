/*
 * Before the collection is built, checks that the product settings can be read and that they allow
 * products to be seen, then keeps those settings on the result for later handlers.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private IProductService productService;

        public ValidateContext(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            var productSettingsResult = this.productService.GetSettings(new GetSettingsParameter());
            if (productSettingsResult.ResultCode != ResultCode.Success)
            {
                // A failed settings lookup ends the chain with that lookup's own sub code and
                // message.
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, productSettingsResult.SubCode, productSettingsResult.Message);
            }

            if (!productSettingsResult.CanSeeProducts)
            {
                // Settings that hide products turn the request into a Forbidden error with the
                // standard message, and no later handler runs.
                return this.CreateErrorServiceResult<GetProductCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // The settings are stored only after both checks pass, so they are set only on
            // requests that are allowed to continue.
            result.GetProductSettingsResult = productSettingsResult;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
