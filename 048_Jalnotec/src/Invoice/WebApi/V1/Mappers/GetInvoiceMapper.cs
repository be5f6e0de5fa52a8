/*
 * Turns a single-invoice request into a service parameter, and the service result into the API
 * invoice model. MapParameter reads the comma-separated expand query value to decide whether
 * invoice lines are loaded. MapResult maps the header with the object mapper, formats each money
 * field in the result's currency, builds the self link and copies custom properties. It then
 * builds one line model per line result and localizes the tax rows that came with the header.
 */
namespace Jalnotec.Invoice.WebApi.V1.Mappers
{
    using System.Linq;
    using Jalnotec.Core.WebApi.Extensions;
    using System.Net.Http;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;
    using Jalnotec.Invoice.WebApi.V1.ApiModels;
    using Jalnotec.Invoice.WebApi.V1.Mappers.Interfaces;

    public class GetInvoiceMapper : IGetInvoiceMapper
    {
        public GetInvoiceMapper(ICurrencyFormatProvider currencyFormatProvider, IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper, ITranslationLocalizer translationLocalizer)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.TranslationLocalizer = translationLocalizer;
        }

        /// <summary>
        /// Set once in the constructor and visible to subclasses that override the virtual methods.
        /// </summary>
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ITranslationLocalizer TranslationLocalizer;

        public virtual GetInvoiceParameter MapParameter(string invoiceNumber, HttpRequestMessage request)
        {
            // Lower-casing makes the match case-insensitive, so expand=InvoiceLines,foo splits
            // into invoicelines and foo and requests lines. A null request or missing value gives
            // one empty token and no lines. Tokens are not trimmed, so a space after a comma stops
            // a match.
            var expandString = (request?.GetQueryString("expand") ?? string.Empty).ToLower();
            var expand = expandString.Split(',');

            return new GetInvoiceParameter(invoiceNumber)
                       {
                           GetInvoiceLines = expand.Contains("invoicelines")
                       };
        }

        public virtual InvoiceModel MapResult(GetInvoiceResult serviceResult, HttpRequestMessage request)
        {
            var invoiceHistory = serviceResult.InvoiceHistory;
            var currency = serviceResult.Currency;

            // The profile ignores InvoiceLines on this map, so lines come only from the loop
            // below.
            var result = this.ObjectToObjectMapper.Map<InvoiceHistory, InvoiceModel>(invoiceHistory);
            // Every display string on the header and lines uses the one currency from the service
            // result.
            result.DiscountAmountDisplay = this.CurrencyFormatProvider.GetString(result.DiscountAmount, currency);
            result.CurrentBalanceDisplay = this.CurrencyFormatProvider.GetString(result.CurrentBalance, currency);
            result.InvoiceTotalDisplay = this.CurrencyFormatProvider.GetString(result.InvoiceTotal, currency);
            result.OtherChargesDisplay = this.CurrencyFormatProvider.GetString(result.OtherCharges, currency);
            result.ProductTotalDisplay = this.CurrencyFormatProvider.GetString(result.ProductTotal, currency);
            result.ShippingAndHandlingDisplay = this.CurrencyFormatProvider.GetString(result.ShippingAndHandling, currency);
            result.TaxAmountDisplay = this.CurrencyFormatProvider.GetString(result.TaxAmount, currency);

            result.ShipViaDescription = serviceResult.ShipViaDescription;
            result.Properties = serviceResult.Properties;

            // With no request there is nothing to build an absolute link from, so Uri is left
            // empty.
            result.Uri = request == null ? string.Empty : this.UrlHelper.Link("InvoiceV1", new { InvoiceNumber = result.InvoiceNumber }, request);

            // Runs after the mapped and formatted fields are set, copying the entity's custom
            // properties onto the model.
            HandlerBase.CopyCustomPropertiesToResult(invoiceHistory, result, null);

            foreach (var lineResult in serviceResult.GetInvoiceLineResults)
            {
                var lineModel = new InvoiceLineModel();

                // Product data is mapped first and the history line is mapped over the same model
                // afterwards, so where both supply a field the invoice line's value wins. Without
                // a product the line still maps, but ProductUri stays unset.
                if (lineResult.ProductDto != null)
                {
                    this.ObjectToObjectMapper.Map(lineResult.ProductDto, lineModel);
                    lineModel.ProductUri = lineResult.ProductDto.ProductDetailUrl;
                }

                this.ObjectToObjectMapper.Map(lineResult.InvoiceHistoryLine, lineModel);
                lineModel.UnitPriceDisplay = this.CurrencyFormatProvider.GetString(lineModel.UnitPrice, currency);
                lineModel.DiscountAmountDisplay = this.CurrencyFormatProvider.GetString(
                    lineModel.DiscountAmount,
                    currency);
                lineModel.LineTotalDisplay = this.CurrencyFormatProvider.GetString(lineModel.LineTotal, currency);
                // The image path is passed through the URL helper's CDN link method after both
                // mappings have run.
                lineModel.MediumImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(lineModel.MediumImagePath);
                lineModel.NetPriceWithVatDisplay = this.CurrencyFormatProvider.GetString(
                    lineModel.NetPriceWithVat,
                    currency);
                lineModel.UnitPriceWithVatDisplay = this.CurrencyFormatProvider.GetString(
                    lineModel.UnitPriceWithVat,
                    currency);

                // Custom properties come from the history line, not from the product.
                HandlerBase.CopyCustomPropertiesToResult(lineResult.InvoiceHistoryLine, lineModel, null);

                result.InvoiceLines.Add(lineModel);
            }

            // The tax rows were filled by the header mapping. Code and description go through the
            // label translator, and the amount is formatted in the invoice currency.
            foreach (var tax in result.InvoiceHistoryTaxes)
            {
                tax.TaxCode = this.TranslationLocalizer.TranslateLabel(tax.TaxCode);
                tax.TaxDescription = this.TranslationLocalizer.TranslateLabel(tax.TaxDescription);
                tax.TaxAmountDisplay = this.CurrencyFormatProvider.GetString(tax.TaxAmount, currency);
            }

            return result;
        }
    }
}
