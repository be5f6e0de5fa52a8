/*
 * Serves the product settings endpoint. MapParameter ignores its inputs and returns a new
 * GetSettingsParameter, and MapResult hands the whole service result to the object mapper to build
 * ProductSettingsModel.
 */
using System.Net.Http;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetProductSettingsMapper : IGetProductSettingsMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        /// <param name="objectToObjectMapper">Object mapping framework to map data when known structure is not demanded.</param>
        public GetProductSettingsMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
           return new GetSettingsParameter();
        }

        public virtual ProductSettingsModel MapResult(GetProductSettingsResult serviceResult, HttpRequestMessage request)
        {
            // Which fields are copied is decided by the object-to-object mapping configured for
            // these two types, not here.
            return ObjectToObjectMapper.Map<GetProductSettingsResult, ProductSettingsModel>(serviceResult);
        }
    }
}
