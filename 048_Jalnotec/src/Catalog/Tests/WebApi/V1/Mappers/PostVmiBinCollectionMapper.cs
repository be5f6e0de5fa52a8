/*
 * Maps a batch creation of VMI bins. MapParameter pairs the posted array with the current site
 * context and sets the target location id from the request route. MapResult converts each returned
 * bin result through the single-bin mapper and keeps the service's order.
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

    public class PostVmiBinCollectionMapper : IPostVmiBinCollectionMapper
    {
        protected readonly IRouteDataProvider RouteDataProvider;
        protected readonly IGetVmiBinMapper GetVmiBinMapper;

        public PostVmiBinCollectionMapper(IRouteDataProvider routeDataProvider, IGetVmiBinMapper getVmiBinMapper)
        {
            this.RouteDataProvider = routeDataProvider;
            this.GetVmiBinMapper = getVmiBinMapper;
        }

        public virtual AddVmiBinCollectionParameter MapParameter(VmiBinModel[] apiParameter, HttpRequestMessage request)
        {
            // The location id is set from the route's vmiLocationId after construction, not taken
            // from the posted bins.
            return new AddVmiBinCollectionParameter(SiteContext.Current, apiParameter)
            {
                VmiLocationId = this.RouteDataProvider.GetRouteValue(request, "vmiLocationId").ToCurrentOrGuid(),
            };
        }

        public virtual VmiBinCollectionModel MapResult(AddVmiBinCollectionResult serviceResult, HttpRequestMessage request)
        {
            // Items are added to VmiBins without creating it here, so this relies on the model
            // initialising that collection; an empty result gives an empty list.
            var apiModel = new VmiBinCollectionModel();

            foreach (var getVmiBinResult in serviceResult.GetVmiBinResults)
            {
                apiModel.VmiBins.Add(this.GetVmiBinMapper.MapResult(getVmiBinResult, request));
            }

            return apiModel;
        }
    }
}
