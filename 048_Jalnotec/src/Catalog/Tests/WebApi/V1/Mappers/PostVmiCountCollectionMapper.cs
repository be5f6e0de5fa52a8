/*
 * Maps a batch of VMI counts posted to one location. MapParameter pairs the array with the current
 * site context and sets the location id from the request route. MapResult turns each returned
 * count result into an API model through the single-count mapper.
 */
using System.Linq.Dynamic.Core;
using System.Net.Http;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PostVmiCountCollectionMapper : IPostVmiCountCollectionMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly IGetVmiCountMapper GetVmiCountMapper;

        public PostVmiCountCollectionMapper(IRouteDataProvider routeDataProvider, IGetVmiCountMapper getVmiCountMapper)
        {
            this.RouteDataProvider = routeDataProvider;
            this.GetVmiCountMapper = getVmiCountMapper;
        }

        public virtual AddVmiCountCollectionParameter MapParameter(VmiCountModel[] apiParameter, HttpRequestMessage request)
        {
            // The location id is set from the route's vmiLocationId after construction, not read
            // from the posted counts.
            return new AddVmiCountCollectionParameter(SiteContext.Current, apiParameter)
            {
                VmiLocationId = this.RouteDataProvider.GetRouteValue(request, "vmiLocationId").ToCurrentOrGuid(),
            };
        }

        public virtual VmiCountCollectionModel MapResult(AddVmiCountCollectionResult serviceResult, HttpRequestMessage request)
        {
            // BinCounts is filled without being created here, so the model must initialise it;
            // results keep the service's order, and an empty result gives an empty list.
            var apiModel = new VmiCountCollectionModel();

            foreach (var getVmiCountResult in serviceResult.GetVmiCountResults)
            {
                apiModel.BinCounts.Add(this.GetVmiCountMapper.MapResult(getVmiCountResult, request));
            }

            return apiModel;
        }
    }
}
