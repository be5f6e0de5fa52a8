/*
 * Fixes IWebApiMapper for a product's variant children, returning them in the same
 * ProductCollectionModel the product lists use.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces
{
    public interface IGetVariantChildCollectionMapper : IWebApiMapper<VariantChildCollectionParameter, GetVariantChildCollectionParameter, GetVariantChildCollectionResult, ProductCollectionModel>
    {
    }
}
