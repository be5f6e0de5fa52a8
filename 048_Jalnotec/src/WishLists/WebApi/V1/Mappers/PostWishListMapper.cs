/*
 * Maps a POST body for a new list to an AddWishListParameter and the add result back to a list
 * model. Both directions use the injected object mapper with the maps declared in
 * WishListMapperProfile. The result is then given its id and two links built by the URL helper
 * from named routes.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class PostWishListMapper : IPostWishListMapper
    {
        #region Constructors

        public PostWishListMapper(IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        #endregion

        #region Properties

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        #endregion

        #region Public Methods

        public virtual AddWishListParameter MapParameter(WishListModel model, HttpRequestMessage request)
        {
            // Relies on the WishListModel to AddWishListParameter map in the profile, which
            // declares no member overrides.
            return this.ObjectToObjectMapper.Map<WishListModel, AddWishListParameter>(model);
        }

        public virtual WishListModel MapResult(AddWishListResult serviceResult, HttpRequestMessage request)
        {
            // The profile ignores WishListLineCollection and Pagination for this map, so the
            // returned model leaves them unmapped.
            var model = this.ObjectToObjectMapper.Map<GetWishListResult, WishListModel>(serviceResult.GetWishListResult);

            // The id must be set first because both links below are built from model.Id, which is
            // taken from serviceResult.WishList.
            model.Id = serviceResult.WishList.Id.ToString();
            model.Uri = this.UrlHelper.Link("WishListV1", new { wishlistId = model.Id }, request);
            model.WishListLinesUri = this.UrlHelper.Link("WishListLinesV1", new { wishlistId = model.Id }, request);

            return model;
        }

        #endregion
    }
}
