/*
 * Translates between the invoice list API and the invoice service. Query-string input becomes a
 * service parameter. A paged service result becomes a response model with self, previous and next
 * links, plus each invoice mapped by the single-invoice mapper. Every link re-reads the filter
 * values from the current request and points them at the InvoicesV1 route with a chosen page
 * number.
 */
using System;
using Jalnotec.Core.WebApi.Extensions;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Invoice.Services.Parameters;
using Jalnotec.Invoice.Services.Results;
using Jalnotec.Invoice.WebApi.V1.ApiModels;
using Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Invoice.WebApi.V1.Mappers
{
    public class GetInvoiceCollectionMapper : IGetInvoiceCollectionMapper
    {
        protected readonly IGetInvoiceMapper GetInvoiceMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetInvoiceCollectionMapper(IGetInvoiceMapper getInvoiceMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.GetInvoiceMapper = getInvoiceMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetInvoiceCollectionParameter MapParameter(InvoiceCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = new GetInvoiceCollectionParameter();

            // A request with no query parameters leaves apiParameter null, so the service gets a
            // default parameter rather than an exception. Map's return value is ignored: the
            // result is whatever Map leaves in serviceParameter.
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map(apiParameter, serviceParameter);
            }

            return serviceParameter;
        }

        public virtual InvoiceCollectionModel MapResult(GetInvoiceCollectionResult serviceResult, HttpRequestMessage request)
        {
            if (serviceResult == null)
            {
                throw new ArgumentNullException(nameof(serviceResult));
            }

            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            var invoiceCollectionModel = new InvoiceCollectionModel
            {
                Uri = this.GetLink(serviceResult, request, serviceResult.Page),
                Pagination = new PaginationModel(serviceResult),
                ShowErpOrderNumber = serviceResult.ShowErpOrderNumber
            };

            // A previous link exists only from page 2 on, and a next link only before the last
            // page. Page 2 of 3 gets both (pages 1 and 3). Page 3 of 3 gets only the previous
            // link. Page 1 with TotalPages 0 gets neither.
            if (serviceResult.Page > 1)
            {
                invoiceCollectionModel.Pagination.PrevPageUri = this.GetLink(serviceResult, request, serviceResult.Page - 1);
            }

            if (serviceResult.Page < serviceResult.TotalPages)
            {
                invoiceCollectionModel.Pagination.NextPageUri = this.GetLink(serviceResult, request, serviceResult.Page + 1);
            }

            // Reusing the single-invoice mapper gives list entries the same shape as GET
            // api/v1/invoices/{invoiceId}. GetInvoiceResults must not be null, because foreach
            // over null throws.
            foreach (var getInvoiceResult in serviceResult.GetInvoiceResults)
            {
                invoiceCollectionModel.Invoices.Add(this.GetInvoiceMapper.MapResult(getInvoiceResult, request));
            }

            return invoiceCollectionModel;
        }

        private string GetLink(GetInvoiceCollectionResult serviceResult, HttpRequestMessage request, int page)
        {
            // Filters are copied from the current request's query string, so every page link keeps
            // the same filtering and sort. pageSize comes from the service result, not the
            // request.
            var routeValues = new
            {
                status = request.GetQueryString("status"),
                customersequence = request.GetQueryString("customersequence"),
                fromdate = request.GetQueryString("fromdate"),
                todate = request.GetQueryString("todate"),
                ordertotaloperator = request.GetQueryString("ordertotaloperator"),
                ordertotal = request.GetQueryString("ordertotal"),
                sort = request.GetQueryString("sort"),
                pageSize = serviceResult.PageSize,
                page = page
            };

            return this.UrlHelper.Link("InvoicesV1", routeValues, request);
        }
    }
}
