/*
 * Turns a bill-to list query into a service parameter, then turns the service's paged result into
 * a collection model with self, previous and next links. MapParameter stores the incoming query
 * object in a field, and GetLink later reads that field to rebuild expand, filter, sort and
 * pageSize in every link. MapParameter must therefore run before MapResult on the same instance,
 * or the links carry only the page. Each bill-to in the result is handed to GetBillToMapper, so
 * the item shapes and links follow that mapper.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Websites.WebApi.V1.ApiModels;

namespace Jalnotec.Customers.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web;

    using Jalnotec.Core.Interfaces.Dependency;

    public class GetBillToCollectionMapper : IGetBillToCollectionMapper, IWebApiMapper<BillToCollectionParameter, GetBillToCollectionParameter, GetBillToCollectionResult, BillToCollectionModel>, IDependency, IExtension
    {
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IUrlHelper UrlHelper;
        /// <summary>
        /// MapParameter sets this field and GetLink reads it. It holds the last query object passed
        /// in and is null until then.
        /// </summary>
        private BillToCollectionParameter billToCollectionParameter;

        public GetBillToCollectionMapper(IGetBillToMapper getBillToMapper, IUrlHelper urlHelper)
        {
            this.GetBillToMapper = getBillToMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetBillToCollectionParameter MapParameter(BillToCollectionParameter parameter, HttpRequestMessage request)
        {
            this.billToCollectionParameter = parameter;
            // Expand and Exclude are lowercased and split on commas, and a missing value gives an
            // empty array. For example, Expand "ShipTos,Validation" yields
            // ["shiptos","validation"], so GetShipTos and GetValidation are both true.
            string[] expandParameters = parameter?.Expand?.ToLower().Split(',') ?? Array.Empty<string>();
            string[] excludeParameters = parameter?.Exclude?.ToLower().Split(',') ?? Array.Empty<string>();
            // Each exclusion flag accepts either spelling, for example expand=excludeonetime or
            // exclude=onetime, and either one sets it. The filter is URL-decoded before it reaches
            // the service.
            return new GetBillToCollectionParameter()
            {
                GetShipTos = expandParameters.Contains("shiptos"),
                GetValidation = expandParameters.Contains("validation"),
                ExcludeOneTime = expandParameters.Contains("excludeonetime") || excludeParameters.Contains("onetime"),
                ExcludeCreateNew = expandParameters.Contains("excludecreatenew") || excludeParameters.Contains("createnew"),
                Filter = HttpUtility.UrlDecode(parameter?.Filter),
                Page = parameter?.Page,
                PageSize = parameter?.PageSize,
                Sort = parameter?.Sort
            };
        }

        public virtual BillToCollectionModel MapResult(GetBillToCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The self link keeps a page only when the request's own query string had a non-blank
            // page. It then uses the page the service reports, not the requested one.
            int? page = !StringExtensions.IsBlank(request.GetQueryString("page")) ? new int?(serviceResult.Page) : (int?) null;
            BillToCollectionModel billToCollectionModel = new BillToCollectionModel()
            {
                Uri = this.GetLink(serviceResult, request, page),
                Pagination = new PaginationModel((PagingResultBase) serviceResult)
            };
            // Worked example: page 1 of 3 gives only a next link, to page 2. Page 2 gives both
            // links. Page 3 gives only a previous link, to page 2. With a single page neither link
            // is set.
            if (serviceResult.Page > 1)
                billToCollectionModel.Pagination.PrevPageUri = this.GetLink(serviceResult, request, new int?(serviceResult.Page - 1));
            if (serviceResult.Page < serviceResult.TotalPages)
                billToCollectionModel.Pagination.NextPageUri = this.GetLink(serviceResult, request, new int?(serviceResult.Page + 1));
            // GetBillToMapper.MapResult returns null for a result without a BillTo, and such a
            // null is added to the list as it is.
            foreach (GetBillToResult result in serviceResult.GetBillToResults)
            {
                billToCollectionModel.BillTos.Add(this.GetBillToMapper.MapResult(result, request));
            }
            return billToCollectionModel;
        }

        protected virtual string GetLink(GetBillToCollectionResult serviceResult, HttpRequestMessage request, int? page)
        {
            // Filter here is the raw value from the stored query object, not the URL-decoded one
            // that MapParameter passed to the service. A null stored parameter leaves every value
            // but page null.
            var routeObject = new
            {
                expand = billToCollectionParameter?.Expand,
                filter = billToCollectionParameter?.Filter,
                sort = billToCollectionParameter?.Sort,
                pageSize = billToCollectionParameter?.PageSize,
                page = page
            };
            return this.UrlHelper.Link("BillTosV1", routeObject, request);
        }
    }
}
