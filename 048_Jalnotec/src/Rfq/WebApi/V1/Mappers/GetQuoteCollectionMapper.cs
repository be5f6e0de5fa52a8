/*
 * Builds the quote list endpoint's service parameter and response. MapParameter copies the
 * optional query model onto a fresh GetQuoteCollectionParameter and reads the expand query string.
 * MapResult maps the paged service result, then rebuilds each quote: it maps the CustomerOrder
 * through the cart API model and overwrites quote-specific fields. It ends by adding the
 * collection link and the pagination.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class GetQuoteCollectionMapper : IGetQuoteCollectionMapper, IDependency
    {
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetQuoteCollectionMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetQuoteCollectionParameter MapParameter(QuoteCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var result = new GetQuoteCollectionParameter();
            // A null query model leaves result at its defaults, though the expand flag below is
            // still read.
            if (apiParameter != null)
            {
                this.ObjectToObjectMapper.Map(apiParameter, result);
            }

            // A missing expand yields an empty array. Entries are lower-cased but not trimmed, so
            // "?expand=SalesList,lines" gives ["saleslist","lines"] and turns the flag on, while
            // "lines, saleslist" leaves " saleslist" unmatched.
            var expand = request.GetQueryString("expand")?.ToLower().Split(',') ?? [];
            result.GetSalespersonList = expand.Contains("saleslist");
            
            return result;
        }

        public virtual QuoteCollectionModel MapResult(GetQuoteCollectionResult serviceResult, HttpRequestMessage request)
        {
            var quoteCollection = this.ObjectToObjectMapper.Map<GetQuoteCollectionResult, QuoteCollectionModel>(serviceResult);
            quoteCollection.Quotes = serviceResult.QuoteCollection.Select(o =>
            {
                // No direct order-to-quote map is used: the order is first mapped to the cart
                // model, and that cart model is then mapped to QuoteModel.
                var rfqModel = this.ObjectToObjectMapper.Map<Jalnotec.Cart.WebApi.V1.ApiModels.CartModel, QuoteModel>(this.ObjectToObjectMapper.Map<Jalnotec.Data.Entities.CustomerOrder, Jalnotec.Cart.WebApi.V1.ApiModels.CartModel>(o));
                if (rfqModel == null)
                {
                    // Select does not filter, so such an order leaves a null entry in Quotes.
                    return null;
                }
                if (o.DefaultWarehouse != null)
                {
                    rfqModel.DefaultWarehouse = Jalnotec.Catalog.WebApi.V1.ApiModels.WarehouseModel.From(o.DefaultWarehouse);
                }

                rfqModel.Id = o.Id.ToString();
                // An empty Id gives no OrderDate; otherwise the offset is converted to local time.
                rfqModel.OrderDate = o.Id != System.Guid.Empty ? o.OrderDate.LocalDateTime : (System.DateTime?)null;
                rfqModel.ExpirationDate = o.QuoteExpirationDate.HasValue ? o.QuoteExpirationDate.GetValueOrDefault().LocalDateTime : (System.DateTime?)null;
                rfqModel.QuoteNumber = o.OrderNumber;
                rfqModel.UserName = o.PlacedByUserProfile != null ? o.PlacedByUserProfile.UserName : string.Empty;
                rfqModel.StatusDisplay = o.Status;
                rfqModel.TypeDisplay = o.Type;
                // Pick-up orders, matched case-insensitively against the enum name, show the
                // warehouse address; every other method shows the ship-to address.
                rfqModel.ShipToFullAddress = o.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) ? o.GetWarehouseFullAddress() : o.ShipTo.FullAddress();
                rfqModel.CustomerName = o.Customer.FullName();
                rfqModel.CustomerNumber = o.CustomerNumber;
                rfqModel.SalespersonName = o.Salesperson != null ? o.Salesperson.Name : string.Empty;
                rfqModel.JobName = o.CustomerReference1;
                // Exact, case-sensitive match, so "job" does not count.
                rfqModel.IsJobQuote = o.Type == "Job";
                // Named route "QuoteV1" is the single-quote GET in QuotesV1Controller.
                rfqModel.Uri = this.UrlHelper.Link("QuoteV1", new { quoteId = o.Id }, request);
                return rfqModel;
            }).ToList();

            quoteCollection.Uri = UrlHelper.Link("QuotesV1", null, request);
            quoteCollection.Pagination = new PaginationModel(serviceResult);
            return quoteCollection;
        }
    }
}
