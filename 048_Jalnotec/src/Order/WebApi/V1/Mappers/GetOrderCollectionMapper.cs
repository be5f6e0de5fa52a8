/*
 * Converts an order collection request and its paged result between the web API and the order
 * service. MapParameter turns the bound API parameter and raw query values into a service
 * parameter. MapResult builds the API model, gets its page links from GetLink and maps each order
 * with the single-order mapper.
 */
using System;
using Jalnotec.Core.WebApi.Extensions;
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Order.WebApi.V1.ApiModels;
using Jalnotec.Order.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Order.WebApi.V1.Mappers
{
    public class GetOrderCollectionMapper : IGetOrderCollectionMapper
    {
        protected readonly IGetOrderMapper GetOrderMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public GetOrderCollectionMapper(IGetOrderMapper getOrderMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.GetOrderMapper = getOrderMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        /// <summary>
        /// The VMI ids are checked as raw query strings before any mapping, so an absent id passes
        /// while a malformed one throws. A null apiParameter still yields a parameter with defaults
        /// and the expand setting.
        /// </summary>
        public virtual GetOrderCollectionParameter MapParameter(OrderCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var vmiLocationId = request.GetQueryString("vmilocationid");
            if (vmiLocationId != null && !Guid.TryParse(vmiLocationId, out var vmiLocationIdResult))
            {
                throw new ArgumentNullException(nameof(OrderCollectionParameter.VmiLocationId), $"{nameof(OrderCollectionParameter.VmiLocationId)} value cannot be an invalid Guid.");
            }

            var vmibinId = request.GetQueryString("vmibinid");
            if (vmibinId != null && !Guid.TryParse(vmibinId, out var vmiBinIdResult))
            {
                throw new ArgumentNullException(nameof(OrderCollectionParameter.VmiBinId), $"{nameof(OrderCollectionParameter.VmiBinId)} value cannot be an invalid Guid.");
            }

            var parm = new GetOrderCollectionParameter();
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map<OrderCollectionParameter, GetOrderCollectionParameter>(apiParameter, parm);
                // Status is assigned after the general mapping, so this value of StatusCollection
                // replaces whatever the mapper set.
                parm.StatusCollection = apiParameter.Status;
            }

            // Order lines are included only when a comma-separated token equals orderlines after
            // lowercasing; for example, expand=OrderLines,shipments sets GetOrderLines true, and
            // no expand value gives an empty array and false.
            var expandLower = request.GetQueryString("expand")?.ToLower();
            var expands = expandLower?.Split(',') ?? Array.Empty<string>();
            parm.GetOrderLines = expands.Contains("orderlines");

            return parm;
        }

        public virtual OrderCollectionModel MapResult(GetOrderCollectionResult serviceResult, HttpRequestMessage request)
        {
            var result = new OrderCollectionModel
            {
                Uri = this.GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new PaginationModel(serviceResult),
                ShowErpOrderNumber = serviceResult.ShowErpOrderNumber,
            };

            // Links are added only inside the page range: page 1 of 3 gets only a next link to
            // page 2, and page 3 of 3 gets only a previous link to page 2.
            if (serviceResult.Page > 1)
            {
                result.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                result.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            foreach (var order in serviceResult.GetOrderResults)
            {
                result.Orders.Add(this.GetOrderMapper.MapResult(order, request));
            }

            return result;
        }

        protected virtual string GetLink(GetOrderCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            // Filter values are copied as strings from the current request, so every page link
            // keeps the caller's filters; page size comes from the result and only page differs.
            var queryString = new
            {
                status = request.GetQueryString("status"),
                customersequence = request.GetQueryString("customersequence"),
                fromdate = request.GetQueryString("fromdate"),
                todate = request.GetQueryString("todate"),
                ordertotaloperator = request.GetQueryString("ordertotaloperator"),
                ordertotal = request.GetQueryString("ordertotal"),
                producterpnumber = request.GetQueryString("producterpnumber"),
                vmiordersonly = request.GetQueryString("vmiordersonly"),
                vmilocationid = request.GetQueryString("vmilocationid"),
                vmibinid = request.GetQueryString("vmibinid"),
                sort = request.GetQueryString("sort"),
                pagesize = serviceResult.PageSize,
                page = page,
            };

            // OrdersV1 names the order collection GET route, so the links point back at the same
            // endpoint.
            return this.UrlHelper.Link("OrdersV1", queryString, request);
        }
    }
}
