/*
 * Sits between the list-lines endpoint and its service. MapParameter copies the query and parses
 * the changed shared-line quantities. MapResult maps each line through the injected single-line
 * mapper, then adds the paging data. When there is a request, it also adds the collection link and
 * the previous and next page links built by GetLink.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;
    using Newtonsoft.Json;

    /// <summary>
    /// Maps a list's line query (paging, sort, search and the shared lines' changed quantities) and
    /// builds its line models through the single line mapper, with paging links.
    /// </summary>
    public class GetWishListLineCollectionMapper : IGetWishListLineCollectionMapper
    {
        /// <summary>
        /// Every line model is built through this mapper, so a change to single-line mapping also
        /// changes the collection output.
        /// </summary>
        protected readonly IGetWishListLineMapper GetWishListLineMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetWishListLineCollectionMapper(IGetWishListLineMapper getWishListLineMapper, IUrlHelper urlHelper)
        {
            this.GetWishListLineMapper = getWishListLineMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// Null, empty or whitespace quantity text gives an empty dictionary, never null. Any other
        /// text must be a JSON object whose keys parse as Guids and whose values parse as decimals,
        /// or JsonConvert throws. For example, an object with one id mapped to 2.5 yields a single
        /// entry.
        /// </summary>
        public virtual GetWishListLineCollectionParameter MapParameter(WishListLineCollectionParameter apiParameter, HttpRequestMessage request)
        {
            // The changed quantities come as JSON, line id to quantity, as the body models hold them.
            return new GetWishListLineCollectionParameter
            {
                WishListId = apiParameter.WishListId,
                Page = apiParameter.Page,
                PageSize = apiParameter.PageSize,
                DefaultPageSize = apiParameter.DefaultPageSize,
                Sort = apiParameter.Sort,
                Query = apiParameter.Query,
                ChangedSharedListLinesQuantities = string.IsNullOrWhiteSpace(apiParameter.ChangedSharedListLinesQuantities)
                    ? new Dictionary<Guid, decimal>()
                    : JsonConvert.DeserializeObject<Dictionary<Guid, decimal>>(apiParameter.ChangedSharedListLinesQuantities)
            };
        }

        public virtual WishListLineCollectionModel MapResult(GetWishListLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The lines are mapped in the order the service returned them, and the paging counts
            // come from the service result itself.
            var model = new WishListLineCollectionModel
            {
                WishListLines = serviceResult.GetWishListLineResults.Select(o => this.GetWishListLineMapper.MapResult(o, request)).ToList(),
                Pagination = new PaginationModel(serviceResult)
            };
            // With no request, no links are built: Uri and both page links stay unset, and only
            // the lines and paging counts are returned.
            if (request != null)
            {
                model.Uri = this.UrlHelper.Link("WishListLinesV1", new { wishListId = serviceResult.WishListId }, request);
                // Page 1 of 3 gets only a next link, to page 2. Page 3 of 3 gets only a previous
                // link, to page 2. Page 2 of 3 gets both links.
                if (serviceResult.Page > 1)
                {
                    model.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
                }

                if (serviceResult.Page < serviceResult.TotalPages)
                {
                    model.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
                }
            }

            return model;
        }

        /// <summary>
        /// Both page links carry the list id, sort and page size from the service result, so moving
        /// between pages keeps the same ordering and page size.
        /// </summary>
        protected virtual string GetLink(GetWishListLineCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            return this.UrlHelper.Link("WishListLinesV1", new { wishListId = serviceResult.WishListId, sort = serviceResult.Sort, pageSize = serviceResult.PageSize, page }, request);
        }
    }
}
