/*
 * Builds the data for a quote status email as one handler in the UpdateQuote chain. Execute passes
 * control on untouched when no status is given. Otherwise it reads the cart that an earlier step
 * left in GetQuoteResult and fills a dynamic model with header fields, a headline, a pricing flag
 * and a quote link. PopulateOrderLines then adds one expando per order line, with formatted
 * quantities, prices, image and product URLs, and regular break prices from the pricing pipeline.
 * The model is attached to the result and the next handler runs only if every line priced without
 * a blocking error.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using AutoMapper;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    [DependencyName("PopulateEmailModel")]
    public sealed class PopulateEmailModel : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        private readonly IProductUtilities productUtilities;
        private readonly IWebsiteUtilities websiteUtilities;
        private readonly IQuantityFormatProvider quantityFormatProvider;
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly IEntityTranslationService entityTranslationService;
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        private readonly IPricingPipeline pricingPipeline;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public PopulateEmailModel(IProductUtilities productUtilities, IWebsiteUtilities websiteUtilities, IQuantityFormatProvider quantityFormatProvider, ITranslationLocalizer translationLocalizer, IEntityTranslationService entityTranslationService, ICatalogPathBuilder catalogPathBuilder, ICurrencyFormatProvider currencyFormatProvider, IPricingPipeline pricingPipeline, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.productUtilities = productUtilities;
            this.websiteUtilities = websiteUtilities;
            this.quantityFormatProvider = quantityFormatProvider;
            this.translationLocalizer = translationLocalizer;
            this.entityTranslationService = entityTranslationService;
            this.catalogPathBuilder = catalogPathBuilder;
            this.currencyFormatProvider = currencyFormatProvider;
            this.pricingPipeline = pricingPipeline;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 800;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // With a blank status no model is built, result.EmailModel stays as it was, and the
            // chain simply continues.
            if (parameter.Status.IsBlank())
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Relies on an earlier handler having loaded GetQuoteResult; a missing cart, or one
            // with no placing user profile, ends the chain with a quote-not-found error.
            var customerOrder = result.GetQuoteResult.Cart;
            if (customerOrder?.PlacedByUserProfile == null)
            {
                return CreateErrorServiceResult<UpdateQuoteResult>(result, SubCode.RfqServiceQuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            dynamic emailModel = new ExpandoObject();
            // Each header entry is a Key/Value dictionary whose key is a translated label; a
            // missing salesperson becomes an empty string, while Notes is passed through as
            // stored.
            emailModel.EmailHeaderFields = new List<dynamic>
            {
                GetEmailHeaderField("Sales Rep:", customerOrder.Salesperson?.Name ?? string.Empty),
                GetEmailHeaderField("User:", customerOrder.PlacedByUserProfile.GetDisplayName()),
                GetEmailHeaderField("Customer:", customerOrder.Customer.FullName()),
                GetEmailHeaderField("Quote Number:", customerOrder.OrderNumber),
                GetEmailHeaderField("Date Submitted:", customerOrder.OrderDate.UtcDateTime.ToShortDateString()),
                GetEmailHeaderField("Customer Notes:", customerOrder.Notes)
            };

            emailModel.OrderStatus = customerOrder.Status;
            // Only the "QuoteRejected" status gets the "Quote Declined" headline and ShowPricing
            // true; every other status uses the submission headline with pricing hidden.
            emailModel.Headline = customerOrder.Status == "QuoteRejected" ? translationLocalizer.TranslateLabel("Quote Declined") : translationLocalizer.TranslateLabel("Quote Submission Details");
            emailModel.ShowPricing = customerOrder.Status == "QuoteRejected";

            var websiteUrl = this.websiteUtilities.WebsiteUri(customerOrder.Website);
            emailModel.QuoteUrl = $"{websiteUrl}/RedirectTo/RfqQuoteDetailsPage?quoteId={customerOrder.Id}";

            // A pricing failure inside PopulateOrderLines comes back as an error result, so the
            // model is never attached and the next handler is not called.
            result = PopulateOrderLines(emailModel, customerOrder, websiteUrl, result);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            result.EmailModel = emailModel;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        private UpdateQuoteResult PopulateOrderLines(dynamic emailModel, CustomerOrder customerOrder, string websiteUrl, UpdateQuoteResult result)
        {
            // The list is created before the loop, so a cart with no lines still gives the
            // template an empty OrderLines collection.
            emailModel.OrderLines = new List<ExpandoObject>();

            foreach (var orderLine in customerOrder.OrderLines)
            {
                dynamic orderLineDto = new ExpandoObject();
                orderLineDto.ProductName = this.entityTranslationService.TranslateProperty<Product>(orderLine.Product, o => o.ShortDescription);
                orderLineDto.Description = orderLine.Description;
                orderLineDto.Qty = this.quantityFormatProvider.GetString(orderLine.QtyOrdered);
                orderLineDto.Uom = this.translationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, orderLine.UnitOfMeasure);
                orderLineDto.Notes = orderLine.Notes;
                orderLineDto.ImagePath = GetImagePath(orderLine.Product, websiteUrl);
                orderLineDto.RequiresQuote = this.productUtilities.IsQuoteRequired(orderLine.Product);
                orderLineDto.UnitNetPrice = orderLine.UnitNetPrice;
                orderLineDto.UnitNetPriceDisplay = this.currencyFormatProvider.GetString(orderLine.UnitNetPrice, customerOrder.Currency);
                // The extended price is unit price times ordered quantity, rounded as currency,
                // e.g. 12.50 × 3 gives 37.50, which is then formatted in the order's currency.
                orderLineDto.ExtendedUnitNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
                orderLineDto.ExtendedUnitNetPriceDisplay = this.currencyFormatProvider.GetString(orderLineDto.ExtendedUnitNetPrice, customerOrder.Currency);

                // ERP number wins; otherwise the translated "MFG# " label is prefixed to the
                // manufacturer item, and if both are blank ItemNumber is never set on the expando.
                if (!orderLine.Product.ErpNumber.IsBlank())
                {
                    orderLineDto.ItemNumber = orderLine.Product.ErpNumber;
                }
                else if (!orderLine.Product.ManufacturerItem.IsBlank())
                {
                    orderLineDto.ItemNumber = this.translationLocalizer.TranslateLabel("MFG# ") + orderLine.Product.ManufacturerItem;
                }

                // GetProductUrl returns an empty string when no active category matches, leaving
                // ProductUrl as the bare website URL.
                orderLineDto.ProductUrl = websiteUrl + GetProductUrl(orderLine.Product);

                // Prices one product per call through a single-entry dictionary under a fresh Guid
                // key, passing the order id and the line itself so pricing is computed for this
                // quote line.
                var productPricingResult = this.pricingPipeline.GetProductPricing(
                    new GetProductPricingParameter(true)
                    {
                        PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter> {
                            { Guid.NewGuid(), new PricingServiceParameter(orderLine.ProductId) {
                                    CustomerOrderId = customerOrder.Id,
                                    OrderLine = orderLine
                                } }
                        }
                    });

                // NoPriceFound is tolerated and the line is still added without break prices; any
                // other failure aborts the whole model with the pipeline's sub-code and message.
                if (productPricingResult.ResultCode != ResultCode.Success && productPricingResult.SubCode != SubCode.NoPriceFound)
                {
                    return CreateErrorServiceResult<UpdateQuoteResult>(result, productPricingResult.SubCode, productPricingResult.Message);
                }

                // First is taken because only one parameter was sent; a null ProductPriceDtos
                // leaves productPrice null, so no break prices are added.
                ProductPriceDto productPrice = productPricingResult.ProductPriceDtos?.First().Value;
                if (productPrice?.UnitRegularBreakPrices != null && productPrice.UnitRegularBreakPrices.Any())
                {
                    var breakPrices = new List<object>();
                    foreach (var regularBreakPrice in productPrice.UnitRegularBreakPrices)
                    {
                        Dictionary<string, object> breakPrice = new Dictionary<string, object>();
                        // Copies every public property of the break price into a name/value
                        // dictionary by reflection, so the dynamic template can read them without
                        // knowing the DTO type.
                        regularBreakPrice.GetType().GetProperties().Each((PropertyInfo p) =>
                        {
                            breakPrice.Add(p.Name, p.GetValue(regularBreakPrice));
                        });
                        breakPrices.Add(breakPrice);
                    }
                    orderLineDto.UnitRegularBreakPrices = breakPrices;
                }

                // MaxQty is empty when the line has no RFQ data or its max is zero or less, e.g. 0
                // gives "" while 25 gives the formatted quantity.
                orderLineDto.MaxQty = orderLine.OrderLineRfq == null || orderLine.OrderLineRfq.MaxQty <= decimal.Zero ? string.Empty : this.quantityFormatProvider.GetString(orderLine.OrderLineRfq.MaxQty);

                emailModel.OrderLines.Add(orderLineDto);
            }

            return result;
        }

        /// <summary>
        /// The label is translated here, while the value is passed through exactly as given.
        /// </summary>
        private dynamic GetEmailHeaderField(string key, string value)
        {
            return new Dictionary<string, dynamic>
            {
                { "Key", this.translationLocalizer.TranslateLabel(key) },
                { "Value", value }
            };
        }

        private string GetProductUrl(Product product)
        {
            var now = DateTimeProvider.Current.Now;
            var websiteId = SiteContext.Current.WebsiteDto.Id;
            // Picks the first category that is active now on the current website, with ActivateOn
            // strictly before now and DeactivateOn strictly after it, where a null DeactivateOn
            // counts as no end.
            var category = product.Categories.FirstOrDefault(c => c.ActivateOn < now && (c.DeactivateOn ?? DateTimeOffset.MaxValue) > now && c.Website.Id.Equals(websiteId));

            if (category == null)
            {
                return string.Empty;
            }

            return this.catalogPathBuilder.MakeCatalogUrlPath(category, product);
        }

        private string GetImagePath(Product product, string websiteUrl)
        {
            var primaryImage = product.PrimaryImage;
            // Tries the small image, then the medium image, and falls back to the not-found small
            // image when there is no primary image or both paths are blank.
            var image = primaryImage == null
                ? this.catalogGeneralSettings.NotFoundSmallImagePath
                : primaryImage.SmallImagePath.IsNotBlank()
                    ? primaryImage.SmallImagePath
                    : primaryImage.MediumImagePath.IsNotBlank()
                        ? primaryImage.MediumImagePath
                        : this.catalogGeneralSettings.NotFoundSmallImagePath;

            // Relative paths get the website URL prepended, while anything beginning with "http"
            // in any case, which also covers "https", is returned unchanged.
            if (!image.StartsWithIgnoreCase("http"))
            {
                return websiteUrl + image;
            }

            return image;
        }
    }
}
