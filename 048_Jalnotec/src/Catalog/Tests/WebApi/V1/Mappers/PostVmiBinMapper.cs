/*
 * Maps the creation of a single VMI bin: the posted model is paired with the current site context
 * for the service. The add result's embedded get-bin result is rendered by the shared bin mapper,
 * so a created bin has the same shape as a fetched one.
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

    public class PostVmiBinMapper : IPostVmiBinMapper
    {
        protected readonly IGetVmiBinMapper GetVmiBinMapper;

        public PostVmiBinMapper(IGetVmiBinMapper getVmiBinMapper)
        {
            this.GetVmiBinMapper = getVmiBinMapper;
        }

        public virtual AddVmiBinParameter MapParameter(VmiBinModel apiParameter, HttpRequestMessage request)
        {
            return new AddVmiBinParameter(SiteContext.Current, apiParameter);
        }

        public virtual VmiBinModel MapResult(AddVmiBinResult serviceResult, HttpRequestMessage request)
        {
            return this.GetVmiBinMapper.MapResult(serviceResult.GetVmiBinResult, request);
        }
    }
}
