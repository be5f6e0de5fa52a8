/*
 * Maps an invite update on a wish list. The request body's fields are copied onto a new
 * UpdateWishListInviteParameter. The reply reuses GetWishListMapper on the wish list result that
 * the service returns, so it has the same shape, links and expand handling as reading the list.
 */
using System.Net.Http;

using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class PatchWishListInviteMapper : IPatchWishListInviteMapper
    {
        public PatchWishListInviteMapper(IGetWishListMapper getWishListMapper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.GetWishListMapper = getWishListMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        protected IObjectToObjectMapper ObjectToObjectMapper { get; }

        protected IGetWishListMapper GetWishListMapper { get; }

        public virtual UpdateWishListInviteParameter MapParameter(WishListInviteParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new UpdateWishListInviteParameter();
            // Maps into the instance created above rather than having the object mapper construct
            // one.
            this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);
            return serviceParameter;
        }

        public virtual WishListModel MapResult(UpdateWishListInviteResult serviceResult, HttpRequestMessage request)
        {
            // Only GetWishListResult is used from the invite result.
            return this.GetWishListMapper.MapResult(serviceResult.GetWishListResult, request);
        }
    }
}
