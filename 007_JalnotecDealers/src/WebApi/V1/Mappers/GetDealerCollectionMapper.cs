/*
 * Converts between the dealer search API and the dealer service. The request's parameter becomes a
 * service parameter. The service's page of dealers becomes the API collection, with its own link,
 * one model per dealer and pagination.
 */
namespace Jalnotec.Dealers.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dealers.Services.Parameters;
    using Jalnotec.Dealers.Services.Results;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using Jalnotec.Dealers.WebApi.V1.Mappers.Interfaces;

    /// <summary>
    /// Maps each dealer through the single-dealer mapper, so every item gets its own Uri.
    /// </summary>
    public class GetDealerCollectionMapper : IGetDealerCollectionMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IGetDealerMapper GetDealerMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetDealerCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IGetDealerMapper getDealerMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.GetDealerMapper = getDealerMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetDealerCollectionParameter MapParameter(DealerCollectionParameter apiParameter, HttpRequestMessage request)
        {
            // A request without a parameter still gets a default service parameter, so this method
            // never passes null on to the service.
            return apiParameter == null
                ? new GetDealerCollectionParameter()
                : this.ObjectToObjectMapper.Map<DealerCollectionParameter, GetDealerCollectionParameter>(apiParameter);
        }

        public virtual DealerCollectionModel MapResult(GetDealerCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Each dealer DTO is wrapped in a new GetDealerResult so the single-dealer mapper can
            // take it as it is. The collection link uses the dealers route with no route values.
            // Pagination is built from the result's paging fields, and the search centre moves
            // across under its Default names.
            return new DealerCollectionModel
            {
                Uri = this.UrlHelper.Link("DealersV1", null, request),
                Dealers = serviceResult.Dealers.Select(o => this.GetDealerMapper.MapResult(new GetDealerResult { Dealer = o }, request)).ToList(),
                Pagination = new PaginationModel(serviceResult),
                DistanceUnitOfMeasure = serviceResult.DistanceUnitOfMeasure,
                DefaultLatitude = serviceResult.Latitude,
                DefaultLongitude = serviceResult.Longitude
            };
        }
    }
}
