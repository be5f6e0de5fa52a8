/*
 * Translates quote requests and service results for the version 1 quote endpoint in both
 * directions. MapParameter turns a quote id and the comma-separated expand query into a
 * GetQuoteParameter. MapResult builds a QuoteModel in layers: a generic mapping of the service
 * result, then of its CustomerOrder, then explicit overrides for totals, display strings, labels,
 * addresses, link and messages, and last each quote line through the line mapper. PatchQuoteMapper
 * and PostQuoteMapper reuse MapResult, so their responses share this shape.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Customers.WebApi.V1.ApiModels;
using Jalnotec.Customers.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Handlers;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Cart.Services.Parameters;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class GetQuoteMapper : IGetQuoteMapper
    {
        /// <summary>
        /// Injected collaborators, set once in the constructor and only read afterwards; protected
        /// so subclasses that override the virtual methods can reuse them.
        /// </summary>
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IGetQuoteLineMapper GetQuoteLineMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IGetBillToMapper GetBillToMapper;
        protected readonly IGetShipToMapper GetShipToMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        public GetQuoteMapper(
            ICurrencyFormatProvider currencyFormatProvider,
            IUrlHelper urlHelper,
            IGetQuoteLineMapper getQuoteLineMapper,
            IObjectToObjectMapper objectToObjectMapper,
            IGetBillToMapper getBillToMapper,
            IGetShipToMapper getShipToMapper,
            ITranslationLocalizer translationLocalizer)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.GetQuoteLineMapper = getQuoteLineMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.GetBillToMapper = getBillToMapper;
            this.GetShipToMapper = getShipToMapper;
            this.UrlHelper = urlHelper;
            this.TranslationLocalizer = translationLocalizer;
        }

        public virtual GetQuoteParameter MapParameter(string quoteId, HttpRequestMessage request)
        {
            // The expand value is lowercased and split on commas without trimming, so
            // ?expand=ShipTos matches, but ?expand=billto, shiptos gives the entry " shiptos",
            // which does not match; with no expand the array is empty and GetShipTos is false.
            var expand = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();

            return new GetQuoteParameter(quoteId.ToGuid())
            {
                GetShipTos = expand.Contains("shiptos"),
            };
        }

        public virtual QuoteModel MapResult(GetQuoteResult serviceResult, HttpRequestMessage request)
        {
            // The order is dereferenced below for warehouse, currency, type and status, so
            // serviceResult.Cart is expected to be set.
            CustomerOrder order = serviceResult.Cart;
            // The result is first mapped as a GetCartResult, then the order entity is mapped onto
            // the same model, so where both supply a property the order's value wins; every
            // explicit assignment below runs afterwards and overrides both.
            QuoteModel apiModel = this.ObjectToObjectMapper.Map<GetCartResult, QuoteModel>(serviceResult);
            this.ObjectToObjectMapper.Map(order, apiModel);

            // The warehouse model is built only when the order has one; otherwise whatever the
            // maps left in DefaultWarehouse stays.
            if (order.DefaultWarehouse != null)
            {
                apiModel.DefaultWarehouse = WarehouseModel.From(order.DefaultWarehouse);
            }

            // Totals come from the service result, not the order, and each display string is
            // formatted from the value just assigned in the order's currency, so a number and its
            // text always agree.
            apiModel.OrderSubTotal = serviceResult.OrderSubTotal;
            apiModel.OrderSubTotalDisplay = this.CurrencyFormatProvider.GetString(apiModel.OrderSubTotal, order.Currency);

            apiModel.OrderGrandTotal = serviceResult.OrderGrandTotal;
            apiModel.OrderGrandTotalDisplay = this.CurrencyFormatProvider.GetString(apiModel.OrderGrandTotal, order.Currency);

            apiModel.ShippingAndHandling = serviceResult.ShippingAndHandling;
            apiModel.ShippingAndHandlingDisplay = this.CurrencyFormatProvider.GetString(apiModel.ShippingAndHandling, order.Currency);

            apiModel.TotalTax = serviceResult.TotalTax;
            apiModel.TotalTaxDisplay = this.CurrencyFormatProvider.GetString(apiModel.TotalTax, order.Currency);

            apiModel.TypeDisplay = this.TranslationLocalizer.TranslateLabel(order.Type);
            apiModel.StatusDisplay = this.TranslationLocalizer.TranslateLabel(order.Status);

            apiModel.BillTo = this.GetBillToMapper.MapResult(serviceResult.GetBillToResult, request);
            apiModel.ShipTo = this.GetShipToMapper.MapResult(serviceResult.GetShipToResult, request);
            // Built after the maps because it needs apiModel.Id, which is passed as the quoteId
            // route value of QuoteV1.
            apiModel.Uri = this.UrlHelper.Link("QuoteV1", new { quoteId = apiModel.Id }, request);
            apiModel.IsEditable = serviceResult.IsEditable;
            apiModel.MessageCollection = this.ObjectToObjectMapper.Map<IList<RfqMessageDto>, List<MessageModel>>(serviceResult.MessageCollection);
            apiModel.CalculationMethods = this.ObjectToObjectMapper.Map<IList<CalculationMethodDto>, IList<CalculationMethod>>(serviceResult.CalculationMethods);

            // Lines are mapped last, one at a time through GetQuoteLineMapper, replacing anything
            // the generic maps set.
            apiModel.QuoteLineCollection = this.MapResultQuoteLineModel(serviceResult, request);

            return apiModel;
        }

        /// <summary>
        /// Keeps the order of QuoteLineResults; an empty list gives an empty collection. Virtual so
        /// subclasses can change how lines are shaped.
        /// </summary>
        protected virtual ICollection<QuoteLineModel> MapResultQuoteLineModel(GetQuoteResult serviceResult, HttpRequestMessage request)
        {
            var apiCollection = new Collection<QuoteLineModel>();
            foreach (var quoteLineResult in serviceResult.QuoteLineResults)
            {
                var model = this.GetQuoteLineMapper.MapResult(quoteLineResult, request);
                apiCollection.Add(model);
            }

            return apiCollection;
        }
    }
}
