/*
 * Converts a bill-to collection request into service parameters, and the service result into a
 * paged response model. MapParameter turns comma-separated expand and exclude values into flags.
 * It also keeps the raw request parameter on the instance. MapResult then uses that kept parameter
 * to build the self, previous and next links, and hands each result to the single bill-to mapper.
 * For correct links, MapParameter must run before MapResult on the same instance.
 */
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

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    public class GetBillToCollectionMapper : IGetBillToCollectionMapper
    {
        protected readonly IGetBillToMapper GetBillToMapper;

        protected readonly IUrlHelper UrlHelper;

        /// <summary>
        /// Set by MapParameter and read by GetLink. Until it is set, the links carry only the page
        /// value.
        /// </summary>
        private BillToCollectionParameter billToCollectionParameter;

        public GetBillToCollectionMapper(IGetBillToMapper getBillToMapper, IUrlHelper urlHelper)
        {
            GetBillToMapper = getBillToMapper;
            UrlHelper = urlHelper;
        }

        public virtual GetBillToCollectionParameter MapParameter(BillToCollectionParameter parameter, HttpRequestMessage request)
        {
            billToCollectionParameter = parameter;

            // Tokens are lowercased but not trimmed, so "ShipTos,Validation" matches both, while
            // "shiptos, validation" does not match "validation". A null value gives an empty
            // array, and every flag is false.
            var expand = parameter?.Expand?.ToLower().Split(',') ?? new string[0];
            var exclude = parameter?.Exclude?.ToLower().Split(',') ?? new string[0];

            return new GetBillToCollectionParameter
            {
                GetShipTos = expand.Contains("shiptos"),
                GetValidation = expand.Contains("validation"),
                ExcludeOneTime = expand.Contains("excludeonetime") || exclude.Contains("onetime"),
                ExcludeCreateNew = expand.Contains("excludecreatenew") || exclude.Contains("createnew"),
                Filter = HttpUtility.UrlDecode(parameter?.Filter),
                Page = parameter?.Page,
                PageSize = parameter?.PageSize,
                Sort = parameter?.Sort
            };
        }

        public virtual BillToCollectionModel MapResult(GetBillToCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The self link has a page only when the request had one in its query string.
            var responsePage = request.GetQueryString("page").IsBlank() ? (int?)null : serviceResult.Page;

            var model = new BillToCollectionModel
            {
                Uri = this.GetLink(serviceResult, request, responsePage),
                Pagination = new PaginationModel(serviceResult)
            };

            // For example, page 3 of 3 gets a previous link to page 2 and no next link.
            if (serviceResult.Page > 1)
            {
                model.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                model.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            foreach (var getBillToResult in serviceResult.GetBillToResults)
            {
                model.BillTos.Add(this.GetBillToMapper.MapResult(getBillToResult, request));
            }

            return model;
        }

        /// <summary>
        /// Builds the "BillTosV1" route link from the kept expand, filter, sort and page size, plus
        /// the given page.
        /// </summary>
        protected virtual string GetLink(GetBillToCollectionResult serviceResult, HttpRequestMessage request, int? page)
        {
            var input = new
            {
                expand = this.billToCollectionParameter?.Expand,
                filter = this.billToCollectionParameter?.Filter,
                sort = this.billToCollectionParameter?.Sort,
                pageSize = this.billToCollectionParameter?.PageSize,
                page
            };

            return this.UrlHelper.Link("BillTosV1", input, request);
        }
    }
}
