using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CanAddToCart
{
    /// <summary>
    /// A product goes in the cart when it is active, the product settings let the user add to the
    /// cart, it is no style parent, it needs no configuring, and it is configured only in a fixed
    /// way (any configuration when the caller ignores it), as v2's product data decides.
    /// </summary>
    public sealed class CanAddToCart : IPipe<CanAddToCartParameter, CanAddToCartResult>
    {
        public int Order => 100;

        public CanAddToCartResult Execute(IUnitOfWork unitOfWork, CanAddToCartParameter parameter, CanAddToCartResult result)
        {
            var productDto = parameter.ProductDto;
            result.CanAddToCart = productDto.IsActive
                && parameter.GetProductSettingsResult?.CanAddToCart == true
                && !productDto.IsStyleProductParent
                && !productDto.CanConfigure
                && (!productDto.IsConfigured || productDto.IsFixedConfiguration || parameter.IgnoreIsConfigured);

            return result;
        }
    }
}
