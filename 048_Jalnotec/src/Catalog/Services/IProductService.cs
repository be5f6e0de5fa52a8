/*
 * Declares product lookup, price, availability and cross-sell calls, each with its own parameter
 * and result types, plus settings access typed to GetProductSettingsResult.
 */
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services
{
    [DependencyInterceptable]
    public interface IProductService : IDependency, ISettingsService<GetProductSettingsResult>
    {
        GetProductCollectionResult GetProductCollection(GetProductCollectionParameter parameter);

        GetProductResult GetProduct(GetProductParameter parameter);

        /// <summary>
        /// Still an interface member, so every implementation must supply it; callers get a
        /// compile-time obsolete warning carrying this message.
        /// </summary>
        [System.Obsolete("This is being left around for backwards compatibility.")]
        GetAutocompleteProductCollectionResult GetAutocompleteProducts(GetAutocompleteProductCollectionParameter parameter);

        GetProductPriceCollectionResult GetProductPrices(GetProductPriceCollectionParameter parameter);

        GetProductAvailabilityResult GetProductAvailability(GetProductAvailabilityParameter parameter);

        GetCrossSellCollectionResult GetCrossSellCollection(GetCrossSellCollectionParameter parameter);
    }
}
