/*
 * Turns a POST body for a new list line into an AddWishListLineParameter and maps the service
 * result back to a line model. The list id is taken from the route rather than the body. Result
 * mapping is handed to the injected get-line mapper, so a newly added line is returned through the
 * same mapping used for a fetched line.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class PostWishListLineMapper : IPostWishListLineMapper
    {
        #region Constructors

        public PostWishListLineMapper(IGetWishListLineMapper getWishLineMpper)
        {
            this.GetWishListLineMapper = getWishLineMpper;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigned once in the constructor and used only by MapResult.
        /// </summary>
        protected readonly IGetWishListLineMapper GetWishListLineMapper;

        #endregion

        #region Public Methods

        public virtual AddWishListLineParameter MapParameter(WishListLineModel model, HttpRequestMessage request)
        {
            // WishListId comes from the "wishlistid" route value via ToString().ToGuid(). A null
            // UnitOfMeasure is sent as an empty string, and QtyOrdered becomes Qty.
            return new AddWishListLineParameter
            {
                WishListId = request.GetRouteData().Values["wishlistid"].ToString().ToGuid(),
                ProductId = model.ProductId,
                Qty = model.QtyOrdered,
                UnitOfMeasure = model.UnitOfMeasure ?? string.Empty
            };
        }

        public virtual WishListLineModel MapResult(AddWishListLineResult serviceResult, HttpRequestMessage request)
        {
            // Maps only the nested GetWishListLineResult; other members of the add result are not
            // read.
            return GetWishListLineMapper.MapResult(serviceResult.GetWishListLineResult, request);
        }

        #endregion
    }
}
