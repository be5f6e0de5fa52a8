/*
 * Fixes IWebApiMapper for one product, with ProductParameter, GetProductParameter,
 * GetProductResult and ProductModel as its type arguments.
 */
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces
{
    public interface IGetProductMapper : IWebApiMapper<ProductParameter, GetProductParameter, GetProductResult, ProductModel>
    {
    }
}
