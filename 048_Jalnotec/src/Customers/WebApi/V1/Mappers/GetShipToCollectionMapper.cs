/*
 * Converts a ship-to list request into a service parameter, and converts the paged service result
 * into a ShipToCollectionModel with self, previous and next links. MapParameter saves the incoming
 * parameter in a field that GetLink reads later. MapParameter must therefore run before MapResult
 * on the same instance, and that instance holds per-request state between the two calls. Each
 * ship-to in the page is shaped by the shared ship-to mapper.
 */
namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System.Linq;
    using System.Net.Http;
    using System.Web;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.Customers.WebApi.V1.ApiModels;
    using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;

    public class GetShipToCollectionMapper : IGetShipToCollectionMapper
    {
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IUrlHelper UrlHelper;
        private ShipToCollectionParameter shipToCollectionParameter;

        public GetShipToCollectionMapper(IGetShipToMapper getShipToMapper, IUrlHelper urlHelper)
        {
            this.GetShipToMapper = getShipToMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetShipToCollectionParameter MapParameter(ShipToCollectionParameter parameter, HttpRequestMessage request)
        {
            // Saved for GetLink. If MapParameter was not called first, the links are built with
            // every query value null.
            shipToCollectionParameter = parameter;
            // A null parameter or a null Expand gives a single empty token, so every expand flag
            // comes out false.
            var expand = (parameter?.Expand ?? string.Empty).ToLower().Split(',');
            var exclude = (parameter?.Exclude ?? string.Empty).ToLower().Split(',');

            // ExcludeCreateNew is true unless validation is expanded and no createnew exclusion is
            // given. For example, expand=validation leaves it false, while expand=shiptos makes it
            // true. Filter is URL-decoded before it reaches the service.
            var mapParameter = new GetShipToCollectionParameter
            {
                BillToId = parameter?.BillToId.ToCurrentOrGuid(),
                GetValidation = expand.Contains("validation"),
                GetApprovalCounts = expand.Contains("approvals"),
                ExcludeShowAll = expand.Contains("excludeshowall") || exclude.Contains("showall"),
                ExcludeCreateNew = expand.Contains("excludecreatenew") || exclude.Contains("createnew") || !expand.Contains("validation"),
                ExcludeBillTo = expand.Contains("excludebillto") || exclude.Contains("billto"),
                ExcludeOneTime = expand.Contains("excludeonetime") || exclude.Contains("onetime"),
                AssignedOnly = expand.Contains("assignedonly"),

                Filter = HttpUtility.UrlDecode(parameter?.Filter),
                Page = parameter?.Page,
                PageSize = parameter?.PageSize,
                Sort = parameter?.Sort
            };
            return mapParameter;
        }

        public virtual ShipToCollectionModel MapResult(GetShipToCollectionResult serviceResult, HttpRequestMessage request)
        {
            var pagination = new PaginationModel(serviceResult);
            var model = new ShipToCollectionModel { Uri = GetLink(serviceResult, request, serviceResult.Page), Pagination = pagination };
            // A previous link exists only after page 1, and a next link only before the last page.
            // On page 2 of 3 both are set; on page 1 of 1 neither is.
            if (serviceResult.Page > 1)
            {
                pagination.PrevPageUri = GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                pagination.NextPageUri = GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            // Each entry may be null when its result has no bill-to, because the ship-to mapper
            // returns null in that case.
            foreach (var getShipToResult in serviceResult.GetShipToResults)
            {
                model.ShipTos.Add(this.GetShipToMapper.MapResult(getShipToResult, request));
            }

            return model;
        }

        protected virtual string GetLink(GetShipToCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            // Rebuilds the list route from the saved raw query values. The page value is emitted
            // only when a page size was given, so without a page size the self, previous and next
            // links carry no page number.
            return this.UrlHelper.Link(
                "ShipTosV1",
                new
                {
                    billtoid = shipToCollectionParameter?.BillToId,
                    expand = shipToCollectionParameter?.Expand,
                    exclude = shipToCollectionParameter?.Exclude,
                    filter = shipToCollectionParameter?.Filter,
                    sort = shipToCollectionParameter?.Sort,
                    pagesize = shipToCollectionParameter?.PageSize,
                    page = (shipToCollectionParameter?.PageSize == null ? default(int?) : page)
                },
                request);
        }
    }
}
