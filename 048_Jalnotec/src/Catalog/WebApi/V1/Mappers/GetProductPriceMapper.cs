/*
 * Wraps one price request in the collection parameter the pricing service takes, and returns the
 * first price from the result as the API model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using ProductPriceParameter = Jalnotec.Catalog.WebApi.V1.ApiModels.ProductPriceParameter;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductPriceMapper : IGetProductPriceMapper
    {
        /// <summary>
        /// Converts the service price DTO into the API model in MapResult.
        /// </summary>
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        /// <param name="objectToObjectMapper">Object mapping framework to map data when known structure is not demanded.</param>
        public GetProductPriceMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        /// <summary>
        /// Maps api <see cref="ProductPriceParameter" /> model to service <see cref="GetProductPriceCollectionParameter" /> model 
        /// </summary>
        public virtual GetProductPriceCollectionParameter MapParameter(ProductPriceParameter productPriceModel, HttpRequestMessage request)
        {
            // ProductId is parsed with the Guid string constructor, which throws on null or on
            // text that is not a GUID; the fourth argument is passed as null.
            return new GetProductPriceCollectionParameter(new Collection<GetProductPriceParameter>()
            {
                new GetProductPriceParameter(new System.Guid(productPriceModel.ProductId), productPriceModel.UnitOfMeasure, productPriceModel.QtyOrdered, null, productPriceModel.Configuration)
            });
        }

        /// <summary>
        /// Maps service <see cref="GetProductPriceCollectionResult" /> model to api <see cref="ProductPriceModel" /> model 
        /// </summary>
        public virtual ProductPriceModel MapResult(GetProductPriceCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Only the first price is mapped; when the list is empty, FirstOrDefault hands null to
            // the mapper.
            return ObjectToObjectMapper.Map<ProductPriceDto, ProductPriceModel>(serviceResult.ProductPriceDtos.FirstOrDefault());
        }
    }
}
