using System;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CanShowPrice
{
    /// <summary>
    /// A product's price shows when the settings let the shopper see prices and the product is not
    /// configured through the configurator (its price comes from the configuration), as the v2
    /// product data decides it. The caller's CanConfigure is taken when it gives one.
    /// </summary>
    public sealed class DetermineCanShowPrice : IPipe<CanShowPriceParameter, CanShowPriceResult>
    {
        private readonly Lazy<IProductUtilities> productUtilities;

        public DetermineCanShowPrice(Lazy<IProductUtilities> productUtilities)
        {
            this.productUtilities = productUtilities;
        }

        public int Order => 100;

        public CanShowPriceResult Execute(IUnitOfWork unitOfWork, CanShowPriceParameter parameter, CanShowPriceResult result)
        {
            var settings = parameter.GetProductSettingsResult;
            var canConfigure = parameter.CanConfigure ?? this.productUtilities.Value.CanConfigure(parameter.Product, settings.CanAddToCart);
            result.CanShowPrice = settings.CanSeePrices && !canConfigure;
            return result;
        }
    }
}
