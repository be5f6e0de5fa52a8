/*
 * Turns one job quote line service result into a JobQuoteLineModel. The product DTO is mapped
 * first, and its pricing is carried over. The cart line's unit list, regular and net prices then
 * replace the product's, and each is formatted in the order's currency. The cart line is mapped
 * onto the same model, followed by the link and extra line data, and RFQ pricing comes last. Its
 * final price break is capped by the line's RFQ maximum quantity.
 */
namespace Jalnotec.JobQuote.WebApi.V1.Mappers
{
    using System;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.JobQuote.WebApi.V1.ApiModels;
    using Jalnotec.JobQuote.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.WebApi.V1.ApiModels;

    public class GetJobQuoteLineMapper : IGetJobQuoteLineMapper
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        protected readonly IUrlHelper UrlHelper;

        public GetJobQuoteLineMapper(IUrlHelper urlHelper, ICurrencyFormatProvider currencyFormatProvider, IObjectToObjectMapper objectToObjectMapper)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetJobQuoteLineParameter MapParameter(
            string jobQuoteLineId, 
            HttpRequestMessage request)
        {
            // Guid.Parse throws on a null or non-GUID id rather than yielding an empty Guid.
            return new GetJobQuoteLineParameter(Guid.Parse(jobQuoteLineId));
        }

        public virtual JobQuoteLineModel MapResult(
            GetJobQuoteLineResult serviceResult, 
            HttpRequestMessage request)
        {
            var jobQuoteId = serviceResult.JobQuoteId;
            var result = serviceResult;
            var orderLine = result.CartLine;
            var productDto = result.ProductDto;
            var apiModel = this.ObjectToObjectMapper.Map<Jalnotec.Catalog.Services.Dtos.ProductDto, JobQuoteLineModel>(productDto);
            apiModel.Pricing = productDto.Pricing.CloneUsingJson();
            apiModel.Pricing.UnitListPrice = orderLine.UnitListPrice;
            // The display strings use the order's currency rather than the product's, so they
            // match the raw cart line prices set next to them.
            apiModel.Pricing.UnitListPriceDisplay = this.CurrencyFormatProvider.GetString(orderLine.UnitListPrice, orderLine.CustomerOrder.Currency);
            apiModel.Pricing.UnitRegularPrice = orderLine.UnitRegularPrice;
            apiModel.Pricing.UnitRegularPriceDisplay = this.CurrencyFormatProvider.GetString(orderLine.UnitRegularPrice, orderLine.CustomerOrder.Currency);
            apiModel.Pricing.UnitNetPrice = orderLine.UnitNetPrice;
            apiModel.Pricing.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(orderLine.UnitNetPrice, orderLine.CustomerOrder.Currency);
            // This is applied onto the already filled model, after the product mapping and the
            // pricing overrides.
            this.ObjectToObjectMapper.Map(orderLine, apiModel);
            // apiModel.Id comes from the mappings above, so this link must be built after them. It
            // uses the "QuoteLineV1" route with quoteId set to the job quote and lineId set to the
            // line.
            apiModel.Uri = this.UrlHelper.Link("QuoteLineV1", new { quoteId = jobQuoteId, lineId = apiModel.Id }, request);
            // When the line has no RFQ data, MaxQty falls back to 0.
            apiModel.MaxQty = orderLine.OrderLineRfq?.MaxQty ?? decimal.Zero;
            apiModel.ShortDescription = orderLine.Product.ShortDescription;
            apiModel.ProductUri = productDto.ProductDetailUrl;
            apiModel.SectionOptions = result.SectionOptions;
            apiModel.QtyPerBaseUnitOfMeasure = result.QtyPerBaseUnitOfMeasure;
            apiModel.IsDiscounted = result.IsDiscounted;
            apiModel.QuoteRequired = result.QuoteRequired;
            apiModel.QtyLeft = result.QtyLeft;
            apiModel.Properties = result.Properties;
            apiModel.PricingRfq = this.ObjectToObjectMapper.Map<PricingRfqDto, PricingRfqModel>(
                result.PricingRfq);

            // Only the last price break is touched, and only if the mapped RFQ pricing exists and
            // has breaks. For example, with breaks starting at 1, 10 and 50 and an RFQ MaxQty of
            // 100, the last break ends at 100. With no RFQ data or a MaxQty of 0 or less, it ends
            // at 0.
            if (apiModel.PricingRfq?.PriceBreaks != null && apiModel.PricingRfq.PriceBreaks.Count > 0)
            {
                var orderLineRfq = orderLine.OrderLineRfq;
                apiModel.PricingRfq.PriceBreaks[apiModel.PricingRfq.PriceBreaks.Count - 1].EndQty =
                    orderLineRfq != null && orderLineRfq.MaxQty > decimal.Zero
                        ? orderLineRfq.MaxQty
                        : decimal.Zero;
            }

            return apiModel;
        }
    }
}
