/*
 * Builds the service parameter for sending a list as a PDF and returns an empty model. The shared
 * line-collection query fields are mapped by the injected line-collection mapper, and the
 * PDF-specific fields are then copied across from the API parameter.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class SendWishListPdfMapper : ISendWishListPdfMapper
    {
        private readonly IGetWishListLineCollectionMapper getWishListLineCollectionMapper;

        public SendWishListPdfMapper(IGetWishListLineCollectionMapper getWishListLineCollectionMapper)
        {
            this.getWishListLineCollectionMapper = getWishListLineCollectionMapper;
        }

        public virtual SendWishListPdfParameter MapParameter(WishListPdfParameter apiParameter, HttpRequestMessage request)
        {
            // This works because WishListPdfParameter derives from
            // WishListLineCollectionParameter, so paging, query and sort fields go through the
            // same mapping as a line listing.
            var parameter = this.getWishListLineCollectionMapper.MapParameter(apiParameter, request);

            // BaseUrl keeps only the scheme, host and any non-default port of the request URI.
            // With ?. it becomes null when the request or its URI is null.
            return new SendWishListPdfParameter(parameter)
                   {
                       LineIds = apiParameter.LineIds,
                       Layout = apiParameter.Layout,
                       BarcodeFormat = apiParameter.BarcodeFormat,
                       BarcodeField = apiParameter.BarcodeField,
                       DisplayFields = apiParameter.DisplayFields,
                       AddOverlay = apiParameter.AddOverlay,
                       BaseUrl = request?.RequestUri?.GetLeftPart(UriPartial.Authority)
                   };
        }

        /// <summary>
        /// The service result is not read; every call returns a new, empty WishListPdfModel.
        /// </summary>
        public virtual WishListPdfModel MapResult(SendWishListPdfResult serviceResult, HttpRequestMessage request)
        {
            var model = new WishListPdfModel();

            return model;
        }
    }
}
