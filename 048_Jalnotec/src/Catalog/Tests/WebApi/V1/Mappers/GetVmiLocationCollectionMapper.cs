/*
 * Translates a paged VMI location listing between the web API and the service layer. MapParameter
 * wraps the API parameter and reads the "expand" query string to turn on optional loading of
 * customer and customer-label data. MapResult builds pagination links against the "VmiLocationsV1"
 * route and hands each item to the injected single-location mapper, passing the same request so
 * every link is built from it.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Net.Http;

namespace Jalnotec.Catalog.Tests.WebApi.V1.Mappers
{
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetVmiLocationCollectionMapper : IGetVmiLocationCollectionMapper
    {
        protected readonly IUrlHelper UrlHelper;
        protected readonly IGetVmiLocationMapper GetVmiLocationMapper;

        public GetVmiLocationCollectionMapper(IUrlHelper urlHelper, IGetVmiLocationMapper getVmiLocationMapper)
        {
            this.UrlHelper = urlHelper;
            this.GetVmiLocationMapper = getVmiLocationMapper;
        }

        public virtual GetVmiLocationCollectionParameter MapParameter(VmiLocationCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetVmiLocationCollectionParameter(apiParameter);
            // A missing expand value becomes an empty string; a blank value leaves both flags as
            // the parameter constructor set them.
            var expand = request.GetQueryString("expand") ?? string.Empty;
            if (!expand.IsBlank())
            {
                // Lowercasing makes matching case-insensitive, but items are not trimmed:
                // "customer, customerlabel" splits into "customer" and " customerlabel", so only
                // GetCustomer is set.
                var expandArray = expand.ToLower().Split(',');

                // Contains on the array matches whole items only, so "customerlabel" does not also
                // set GetCustomer.
                serviceParameter.GetCustomerLabel = expandArray.Contains("customerlabel");
                serviceParameter.GetCustomer = expandArray.Contains("customer");
            }

            return serviceParameter;
        }

        public virtual VmiLocationCollectionModel MapResult(GetVmiLocationCollectionResult serviceResult, HttpRequestMessage request)
        {
            var pagination = new PaginationModel(serviceResult) { SortType = serviceResult.Sort };
            // Page 1 of 3 gets only a next link (page 2), and page 3 of 3 gets only a previous
            // link (page 2).
            if (pagination.Page > 1)
            {
                var prevValue = new
                {
                    page = pagination.Page - 1,
                    pageSize = pagination.PageSize,
                    sortType = pagination.SortType
                };

                pagination.PrevPageUri = this.UrlHelper.Link("VmiLocationsV1", prevValue, request);
            }

            // With zero pages, page 1 is not below NumberOfPages, so no next link is built.
            if (pagination.Page < pagination.NumberOfPages)
            {
                var nextValue = new
                {
                    page = pagination.Page + 1,
                    pageSize = pagination.PageSize,
                    sortType = pagination.SortType
                };

                pagination.NextPageUri = this.UrlHelper.Link("VmiLocationsV1", nextValue, request);
            }

            // Uri links back to the current page with the same page size and sort type.
            return new VmiLocationCollectionModel
            {
                VmiLocations = serviceResult.GetVmiLocationResults.Select(o => this.GetVmiLocationMapper.MapResult(o, request)).ToList(),
                Pagination = pagination,
                Uri = this.UrlHelper.Link("VmiLocationsV1", new { page = pagination.Page, pageSize = pagination.PageSize, sortType = pagination.SortType }, request)
            };
        }
    }
}
