/*
 * Rejects an add-lines request that holds nothing to add before any cart or product is loaded. It
 * has the lowest Order in this chain. It returns CartNoProductsFoundToAdd when the line collection
 * is null or empty, or when no line carries a ProductId.
 */
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddCartLineCollectionParameter, AddCartLineCollectionResult>
    {
        public override int Order => 500;
        
        public override AddCartLineCollectionResult Execute(IUnitOfWork unitOfWork, AddCartLineCollectionParameter parameter, AddCartLineCollectionResult result)
        {
            // Example: two lines whose CartLineDto.ProductId are both null fail this check; if at
            // least one line has an id, the request passes, and later handlers skip the rest.
            if (parameter.AddCartLineParameterCollection == null || !parameter.AddCartLineParameterCollection.Any() || !parameter.AddCartLineParameterCollection.Any(o => o.CartLineDto.ProductId.HasValue))
            {
                return this.CreateErrorServiceResult(result, SubCode.CartNoProductsFoundToAdd, Core.Providers.MessageProvider.Current.Cart_NoProductsFoundToAdd);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
