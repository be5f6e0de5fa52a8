/*
 * Maps wish-list settings requests: the service parameter is a fresh GetSettingsParameter, and the
 * settings result is copied to the API model by the object mapper with no further changes.
 */
using System.Net.Http;

using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class GetWishListSettingsMapper : IGetWishListSettingsMapper
    {
        public GetWishListSettingsMapper(IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        protected IObjectToObjectMapper ObjectToObjectMapper { get; }

        public virtual GetSettingsParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // Both apiParameter and request are ignored, so the parameter carries only its
            // defaults.
            return new GetSettingsParameter();
        }

        public virtual WishListSettingsModel MapResult(GetWishListSettingsResult serviceResult, HttpRequestMessage request)
        {
            return this.ObjectToObjectMapper.Map<GetWishListSettingsResult, WishListSettingsModel>(serviceResult);
        }
    }
}
