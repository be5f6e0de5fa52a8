/*
 * Maps between the single wish list line endpoint and the wish list services. MapParameter builds
 * the lookup from the route's wishListId and the line id string, and MapResult turns the service
 * result into a WishListLineModel. The model is first filled from the product DTO by the
 * object-to-object mapper. Line-specific values from the result are then layered on top, and image
 * and resource links are resolved through the URL helper.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WishLists.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;
using System;
using System.Net.Http;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class GetWishListLineMapper : IGetWishListLineMapper
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetWishListLineMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetWishListLineParameter MapParameter(
          string wishListLineId,
          HttpRequestMessage request)
        {
            // Both the route's wishListId and the line id argument are converted with ToGuid.
            return new GetWishListLineParameter(request.GetRouteData().Values["wishListId"].ToString().ToGuid(), wishListLineId.ToGuid());
        }

        public virtual WishListLineModel MapResult(GetWishListLineResult lineResult, HttpRequestMessage request)
        {
            // Taken from the line entity, not from the route, and used below to build the line's
            // own link.
            Guid wishListId = lineResult.WishListLine.WishListId;
            // Product fields are mapped first, so the assignments that follow take precedence over
            // anything the mapper set on the same properties.
            WishListLineModel wishListLineModel = this.ObjectToObjectMapper.Map<Jalnotec.Catalog.Services.Dtos.ProductDto, WishListLineModel>(lineResult.ProductDto);
            wishListLineModel.Id = lineResult.LineId;
            wishListLineModel.QtyOrdered = lineResult.QtyOrdered;
            wishListLineModel.UnitOfMeasure = lineResult.UnitOfMeasure;
            wishListLineModel.UnitOfMeasureDisplay = lineResult.UnitOfMeasureDisplay;
            wishListLineModel.BreakPrices = lineResult.BreakPrices;
            // LocalDateTime converts the stored offset time to the server's local time zone.
            wishListLineModel.CreatedOn = new DateTime?(lineResult.CreatedOn.LocalDateTime);
            wishListLineModel.Notes = lineResult.Notes;
            // Lines on the recently purchased list show the translated "system" label. Other lines
            // show the creator's display name, or null when CreatedBy is null.
            wishListLineModel.CreatedByDisplayName = !(lineResult.WishListLine.WishListId == Services.Handlers.GetWishListCollectionHandler.AddRecentlyPurchasedWishList.RecentlyPurchasedListId) ? lineResult.CreatedBy?.GetDisplayName() : DependencyLocator.Current.GetInstance<ITranslationLocalizer>().TranslateLabel("system");
            wishListLineModel.IsSharedLine = new bool?(lineResult.IsSharedLine);
            wishListLineModel.IsVisible = new bool?(lineResult.IsVisible);
            wishListLineModel.SortOrder = lineResult.SortOrder;
            // The image path set by the product mapping is rewritten to a CDN link when the CDN is
            // enabled.
            wishListLineModel.SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(wishListLineModel.SmallImagePath);
            // With no request, no link can be built, so Uri becomes an empty string. Otherwise the
            // "WishListLineV1" route is filled with the wish list and line ids.
            wishListLineModel.Uri = request != null ? this.UrlHelper.Link("WishListLineV1", new
            {
                wishListId = wishListId,
                wishListLineId = lineResult.LineId
            }, request) : string.Empty;
            wishListLineModel.ProductUri = lineResult.ProductDto.ProductDetailUrl;

            // SelectedUnitOfMeasure is set only when the mapped product supplied a unit of measure
            // list.
            if (wishListLineModel.ProductUnitOfMeasures != null)
            {
                wishListLineModel.SelectedUnitOfMeasure = lineResult.UnitOfMeasure;
            }
            wishListLineModel.Properties = lineResult.Properties;
            wishListLineModel.ReplacementProduct = lineResult.ProductDto.ReplacementProduct;
            return wishListLineModel;
        }
    }
}
