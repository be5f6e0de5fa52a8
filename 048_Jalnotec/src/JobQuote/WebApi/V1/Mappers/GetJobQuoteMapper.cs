/*
 * Turns a job quote service result, built around a cart (CustomerOrder), into a JobQuoteModel.
 * Fields come first from the result itself and then from the cart. Warehouse, address, customer,
 * salesperson and link values are set on top of these. Lines go through the injected line mapper,
 * and each line is then given its sold quantity from the result's per-line lookup.
 */
namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Extensions;
    using Jalnotec.Data.Extensions;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;
    using Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces;

    public class GetJobQuoteMapper : IGetJobQuoteMapper
    {
        protected readonly IGetJobQuoteLineMapper GetJobQuoteLineMapper;

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        protected readonly IUrlHelper UrlHelper;

        public GetJobQuoteMapper(IGetJobQuoteLineMapper getJobQuoteLineMapper, IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper)
        {
            this.GetJobQuoteLineMapper = getJobQuoteLineMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetJobQuoteParameter MapParameter(string jobQuoteId, HttpRequestMessage request)
        {
            return new GetJobQuoteParameter(jobQuoteId.ToGuid());
        }

        public virtual JobQuoteModel MapResult(GetJobQuoteResult serviceResult, HttpRequestMessage request)
        {
            var cart = serviceResult.Cart;
            var apiModel = this.ObjectToObjectMapper.Map<GetJobQuoteResult, JobQuoteModel>(serviceResult);
            // The cart is mapped onto the model already filled from the result, not into a new
            // one.
            this.ObjectToObjectMapper.Map<CustomerOrder, JobQuoteModel>(cart, apiModel);
            // The default warehouse is set only when the cart has one, so otherwise the model
            // keeps whatever the earlier mappings left.
            if (cart.DefaultWarehouse != null)
            {
                apiModel.DefaultWarehouse = WarehouseModel.From(cart.DefaultWarehouse);
            }

            // A case-insensitive match on the PickUp enum name chooses the warehouse address. Any
            // other fulfillment method uses the ship-to address.
            apiModel.ShipToFullAddress = cart.FulfillmentMethod.EqualsIgnoreCase(FulfillmentMethod.PickUp.ToString()) ? cart.GetWarehouseFullAddress() : cart.ShipTo.FullAddress();
            apiModel.CustomerName = cart.Customer.FullName();
            // A cart without a salesperson yields an empty name rather than null.
            apiModel.SalespersonName = cart.Salesperson?.Name ?? string.Empty;
            apiModel.JobQuoteLineCollection = this.MapResultJobQuoteLineModel(serviceResult, request);
            // A null request gives an empty Uri. Otherwise the link uses the "JobQuoteV1" route
            // with the Id set by the mappings above.
            apiModel.Uri = request == null ? string.Empty : this.UrlHelper.Link("JobQuoteV1", new { jobQuoteId = apiModel.Id }, request);
            return apiModel;
        }

        protected virtual ICollection<JobQuoteLineModel> MapResultJobQuoteLineModel(GetJobQuoteResult serviceResult, HttpRequestMessage request)
        {
            var result = new Collection<JobQuoteLineModel>();
            foreach (var cartLinePart in serviceResult.JobQuoteLineResults)
            {
                var jobQuoteLineModel = this.GetJobQuoteLineMapper.MapResult(cartLinePart, request);
                decimal qtySold;
                // When a line id is missing from OrderLineQtySold, TryGetValue leaves qtySold at
                // 0. That line then reports nothing sold.
                serviceResult.OrderLineQtySold.TryGetValue(cartLinePart.CartLine.Id, out qtySold);
                jobQuoteLineModel.QtySold = qtySold;
                result.Add(jobQuoteLineModel);
            }

            return result;
        }
    }
}
