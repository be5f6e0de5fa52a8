/*
 * Declares product, related, also-purchased and variant-child lookups using the V2 parameter and
 * result types, each one parameter object in and one result out; it shares its simple name with
 * Catalog.Services.IProductService, so the namespace decides which contract a reference means.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Catalog.Services.V2
{
    [DependencyInterceptable]
    public interface IProductService : ISingletonLifetime, IDependency
    {
        GetProductCollectionResult GetProductCollection(GetProductCollectionParameter parameter);

        GetProductResult GetProduct(GetProductParameter parameter);
        
        GetAlsoPurchasedCollectionResult GetAlsoPurchasedCollection(GetAlsoPurchasedCollectionParameter parameter);

        GetRelatedProductCollectionResult GetRelatedProductCollection(GetRelatedProductCollectionParameter parameter);
        
        GetVariantChildCollectionResult GetVariantChildCollection(GetVariantChildCollectionParameter parameter);
        
        GetVariantChildResult GetVariantChild(GetVariantChildParameter parameter);
    }
}
