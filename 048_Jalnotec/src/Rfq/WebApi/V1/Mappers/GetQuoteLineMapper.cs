/*
 * Builds the quote-line endpoint's service parameter and response. MapParameter takes the quote id
 * from route data and the line id from the API argument. MapResult starts from the product DTO and
 * overlays the cart line with the same mapper. It then copies RFQ-specific values from the service
 * result and derives end quantities for the RFQ price breaks.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Rfq.WebApi.V1.ApiModels;
using Jalnotec.Rfq.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Rfq.WebApi.V1.Mappers
{
    public class GetQuoteLineMapper : IGetQuoteLineMapper, IDependency
    {
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetQuoteLineMapper(IUrlHelper urlHelper, ICurrencyFormatProvider currencyFormatProvider, IObjectToObjectMapper objectToObjectMapper)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetQuoteLineParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            // new Guid throws FormatException when the route's quoteId value is not in GUID form.
            var quoteId = request.GetRouteData().Values["quoteId"].ToString();
            return new GetQuoteLineParameter
            {
                QuoteId = new Guid(quoteId),
                QuoteLineId = apiParameter.ToGuid()
            };
        }

        public virtual QuoteLineModel MapResult(GetQuoteLineResult serviceResult, HttpRequestMessage request)
        {
            var cartId = serviceResult.QuoteId;
            var productDto = serviceResult.ProductDto;
            var quoteLine = this.ObjectToObjectMapper.Map<ProductDto, QuoteLineModel>(productDto);
            if (productDto.Pricing != null)
            {
                quoteLine.Pricing = productDto.Pricing.CloneUsingJson();
            }

            var orderLine = serviceResult.CartLine;
            // Runs after the product mapping, so any property both sources fill ends up with the
            // cart line's value.
            ObjectToObjectMapper.Map(orderLine, quoteLine);
            // Reads quoteLine.Id after both mappings have filled the model.
            quoteLine.Uri = UrlHelper.Link("QuoteLineV1", new { quoteId = cartId, quoteLineId = quoteLine.Id }, request);
            quoteLine.ProductUri = productDto.ProductDetailUrl;
            quoteLine.SectionOptions = serviceResult.SectionOptions;
            quoteLine.QtyPerBaseUnitOfMeasure = serviceResult.QtyPerBaseUnitOfMeasure;
            quoteLine.IsDiscounted = serviceResult.IsDiscounted;
            quoteLine.QuoteRequired = serviceResult.QuoteRequired;
            quoteLine.QtyLeft = serviceResult.QtyLeft;
            quoteLine.Properties = serviceResult.Properties;
            quoteLine.PricingRfq = this.ObjectToObjectMapper.Map<PricingRfqDto, PricingRfqModel>(serviceResult.PricingRfq);
            // Sorted into a new list, so the order of PricingRfq.PriceBreaks itself is left as it
            // was.
            var breakPrices = quoteLine.PricingRfq?.PriceBreaks?.OrderBy(m => m.StartQty).ToList();
            int count = breakPrices?.Count ?? 0;
            if (count > 0)
            {
                // Each break ends one below the next break's start: starts 1, 10 and 50 give
                // EndQty 9 and 49, with EndQtyDisplay "9" and "49" in invariant format.
                for (int i = 0; i < count - 1; i++)
                {
                    breakPrices[i].EndQty = breakPrices[i + 1].StartQty - 1;
                    breakPrices[i].EndQtyDisplay = breakPrices[i].EndQty.ToString(CultureInfo.InvariantCulture);
                }

                // The last break ends at the line's RFQ MaxQty when one above zero exists, else at
                // 0; its EndQtyDisplay is not set here. A single break only gets this step.
                breakPrices[count - 1].EndQty = orderLine.OrderLineRfq != null && orderLine.OrderLineRfq.MaxQty > 0 ? orderLine.OrderLineRfq.MaxQty : 0;
            }

            return quoteLine;
        }
    }
}
