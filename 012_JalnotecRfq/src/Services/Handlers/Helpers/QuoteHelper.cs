/*
 * Builds the data behind request-for-quote screens and decides who may see a quote. It checks
 * access to a quote by its placer, the administrator role, or the assigned salesperson and that
 * salesperson's manager. It falls back to a default salesperson from customer settings when a
 * quote has none. For each cart line it runs the pricing pipeline to get list, customer and cost
 * figures, offers the discount methods the settings allow, and sets the lowest price the
 * salesperson may quote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Handlers.Interfaces;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.Helpers
{
    public class QuoteHelper : IQuoteHelper
    {
        /// <summary>
        /// Resolved through the service locator when the instance is built, unlike the settings and
        /// pipeline, which come from the constructor.
        /// </summary>
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider = DependencyLocator.Current.GetInstance<ICurrencyFormatProvider>();
        protected readonly CustomerDefaultsSettings CustomerDefaultsSettings;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper = DependencyLocator.Current.GetInstance<IObjectToObjectMapper>();
        protected readonly IPricingPipeline PricingPipeline;
        protected readonly RfqSettings RfqSettings;

        public QuoteHelper(CustomerDefaultsSettings customerDefaultsSettings, RfqSettings rfqSettings, IPricingPipeline pricingPipeline)
        {
            this.CustomerDefaultsSettings = customerDefaultsSettings;
            this.RfqSettings = rfqSettings;
            this.PricingPipeline = pricingPipeline;
        }

        public virtual bool CanUserViewQuote(IUnitOfWork unitOfWork, Guid quoteId)
        {
            // Both the current user and the quote must exist, or access is denied before any role
            // or salesperson check runs.
            UserProfile currentUser = Core.Context.SiteContext.Current.UserProfile;
            CustomerOrder quote = unitOfWork.GetRepository<CustomerOrder>().Get(quoteId);

            if (currentUser == null || quote == null)
            {
                return false;
            }

            // The user who placed the quote, or any user in the Administrator role, may view it
            // without a salesperson lookup.
            if (((quote.PlacedByUserProfile != null) && (currentUser.Id == quote.PlacedByUserProfile.Id)) || this.CurrentUserCanApproveOrder())
            {
                return true;
            }

            // Otherwise the user must be a salesperson who is either the quote's salesperson or
            // that salesperson's sales manager. A user with no salesperson record is refused here.
            var salespersonRepository = unitOfWork.GetTypedRepository<ISalespersonRepository>();
            Salesperson salesperson = salespersonRepository.GetByUserProfile(currentUser.Id);
            if (salesperson != null)
            {
                // This call can assign the default salesperson to the loaded quote entity when it
                // has none. So a view check may change the quote's Salesperson.
                Salesperson quoteSalesperson = this.GetSalespersonForQuote(unitOfWork, quote);
                if (quoteSalesperson != null && (quoteSalesperson.Id == salesperson.Id || (quoteSalesperson.SalesManager != null && quoteSalesperson.SalesManager.Id == salesperson.Id)))
                {
                    return true;
                }
            }

            return false;
        }

        public virtual string GetDisplayName(UserProfile userProfile)
        {
            // The user name is used only when both name parts are blank. Otherwise the two parts
            // are joined with a space, so a blank last name leaves a trailing space.
            if (userProfile.FirstName.IsBlank() && userProfile.LastName.IsBlank())
            {
                return userProfile.UserName;
            }

            return userProfile.FirstName + " " + userProfile.LastName;
        }

        public virtual void ClearCurrentQuote(OrderLineRfq quote)
        {
            // Uses reflection to zero ten numbered pairs, BreakQty01..BreakQty10 and
            // Amount01..Amount10. PadLeft turns index 1 into "01" and 10 into "10". The type must
            // declare every one of these properties, since GetProperty returns null for a missing
            // name and SetValue on it then throws.
            for (int index = 1; index < 11; index++)
            {
                string qtyName = "BreakQty" + ((index).ToString().PadLeft(2, '0'));
                string amountName = "Amount" + ((index).ToString().PadLeft(2, '0'));

                quote.GetType().GetProperty(qtyName).SetValue(quote, 0M);
                quote.GetType().GetProperty(amountName).SetValue(quote, 0M);
            }
        }

        public virtual IList<GetQuoteLineResult> GetQuoteLineResultCollection(IUnitOfWork unitOfWork, GetQuoteResult result)
        {
            // Replaces any earlier QuoteLineResults on the result, adding one entry per cart line
            // in the same order.
            result.QuoteLineResults = new List<GetQuoteLineResult>();

            foreach (var cartLineResult in result.CartLineResults)
            {
                var quoteLineResult = this.GetQuoteLineResult(unitOfWork, result, cartLineResult);
                result.QuoteLineResults.Add(quoteLineResult);
            }

            return result.QuoteLineResults;
        }

        public virtual IList<CalculationMethodDto> GetCalculationMethods(IUnitOfWork unitOfWork, Salesperson salesperson)
        {
            // Methods are added in a fixed order, List, Customer, then Margin, each only when its
            // RfqSettings flag is on. The salesperson is read for every method added, so it must
            // be non-null whenever any flag is set.
            IList<CalculationMethodDto> methods = new List<CalculationMethodDto>();

            if (this.RfqSettings.DisplayListPrice)
            {
                methods.Add(new CalculationMethodDto { Value = RfqCalculationMethod.List, Name = RfqCalculationMethod.List.ToString(), DisplayName = "Discount List", MaximumDiscount = salesperson.MaxDiscountPercent });
            }

            if (this.RfqSettings.DisplayCustomerPrice)
            {
                methods.Add(new CalculationMethodDto { Value = RfqCalculationMethod.Customer, Name = RfqCalculationMethod.Customer.ToString(), DisplayName = "Discount Customer", MaximumDiscount = salesperson.MaxDiscountPercent });
            }

            if (this.RfqSettings.DisplayUnitCost)
            {
                // Margin carries a minimum margin, not a maximum discount, because it prices up
                // from unit cost.
                methods.Add(new CalculationMethodDto { Value = RfqCalculationMethod.Margin, Name = RfqCalculationMethod.Margin.ToString(), DisplayName = "Above Margin", MinimumMargin = salesperson.MinMarginAllowed });
            }

            return methods;
        }

        public virtual Salesperson GetSalespersonForQuote(IUnitOfWork unitOfWork, CustomerOrder quote)
        {
            // A quote's own salesperson is kept only when it has a linked user profile. Otherwise
            // the configured default replaces it on the entity, if one is found, and null is
            // returned when none matches.
            if (quote.Salesperson?.UserProfile != null)
            {
                return quote.Salesperson;
            }

            Salesperson defaultSalesperson = this.GetDefaultSalesperson(unitOfWork);
            if (defaultSalesperson != null)
            {
                quote.Salesperson = defaultSalesperson;
            }

            return defaultSalesperson;
        }

        public virtual bool CurrentUserCanApproveOrder()
        {
            return Core.Context.SiteContext.Current.IsUserInRole("Administrator");
        }

        public virtual Salesperson GetDefaultSalesperson(IUnitOfWork unitOfWork)
        {
            string defaultSalespersonNumber = this.CustomerDefaultsSettings.Salesman;

            // Finds the first salesperson whose number equals the
            // CustomerDefaultsSettings.Salesman value, with SalesManager expanded for the manager
            // check in CanUserViewQuote. Returns null when nothing matches.
            Salesperson salesperson = unitOfWork.GetRepository<Salesperson>().GetTable().Expand(m => m.SalesManager).FirstOrDefault(s => s.SalespersonNumber.Equals(defaultSalespersonNumber));
            return salesperson;
        }

        public virtual GetQuoteLineResult GetQuoteLineResult(IUnitOfWork unitOfWork, GetQuoteResult result, GetCartLineResult cartLineResult)
        {
            var quoteLineResult = this.ObjectToObjectMapper.Map<GetCartLineResult, GetQuoteLineResult>(cartLineResult);

            quoteLineResult.QuoteId = result.Cart.Id;
            // The quote and quote-line ids reuse the cart and cart-line ids.
            quoteLineResult.QuoteLineId = quoteLineResult.CartLine.Id;

            // Pricing data is built only when calculation methods were supplied. Otherwise the
            // mapped line is returned without PricingRfq.
            if (result.CalculationMethods != null)
            {
                Currency currency = result.Cart.Currency;
                Salesperson salesperson = result.Cart.Salesperson;

                ProductDto product = quoteLineResult.ProductDto;
                OrderLine cartLine = quoteLineResult.CartLine;

                var parameter = new GetProductPricingParameter(true)
                {
                    PricingServiceParameters = new Dictionary<Guid, Jalnotec.Core.Interfaces.Plugins.Pricing.PricingServiceParameter>
                    {
                        { Guid.NewGuid(), new PricingServiceParameterWithOrderLine(cartLine.ProductId) { OrderLine = cartLine } }
                    }
                };

                // The first call gives the customer (regular) price. First() throws when the
                // pipeline returns no price entries.
                var productPricingResult = this.PricingPipeline.GetProductPricing(parameter);
                PipelineHelper.VerifyResults(productPricingResult);
                ProductPriceDto productPricing = productPricingResult.ProductPriceDtos.First().Value;

                var parameter2 = new GetProductPricingParameter(true)
                {
                    PricingServiceParameters = new Dictionary<Guid, Jalnotec.Core.Interfaces.Plugins.Pricing.PricingServiceParameter>
                    {
                        { Guid.NewGuid(), new PricingServiceParameterWithOrderLine(cartLine.ProductId) { OrderLine = cartLineResult.CartLine } }
                    }
                };
                // The second call gives the list price.
                var productPricingResult2 = this.PricingPipeline.GetProductPricing(parameter2);
                PipelineHelper.VerifyResults(productPricingResult2);
                ProductPriceDto productPricing2 = productPricingResult2.ProductPriceDtos.First().Value;

                quoteLineResult.PricingRfq = new PricingRfqDto
                {
                    HasAdvancedConfiguration = cartLine.Product.ConfigurationObject != null
                };

                // Configured products take their list price from the cart line's net price, not
                // from pipeline list breaks.
                if (quoteLineResult.PricingRfq.HasAdvancedConfiguration)
                {
                    quoteLineResult.PricingRfq.ListPrice = cartLine.UnitNetPrice;
                }
                else
                {
                    quoteLineResult.PricingRfq.ListPrice = (productPricing2.UnitListBreakPrices != null) && productPricing2.UnitListBreakPrices.Count > 0 ? productPricing2.UnitListBreakPrices[0].BreakPrice : productPricing2.UnitListPrice;
                }

                quoteLineResult.PricingRfq.ListPriceDisplay = this.CurrencyFormatProvider.GetString(quoteLineResult.PricingRfq.ListPrice, currency);

                // The first regular break price is preferred, and UnitRegularPrice is the fallback
                // when there are no breaks.
                quoteLineResult.PricingRfq.CustomerPrice = (productPricing.UnitRegularBreakPrices != null) && (productPricing.UnitRegularBreakPrices.Count > 0) ? productPricing.UnitRegularBreakPrices[0].BreakPrice : productPricing.UnitRegularPrice;
                quoteLineResult.PricingRfq.CustomerPriceDisplay = this.CurrencyFormatProvider.GetString(quoteLineResult.PricingRfq.CustomerPrice, currency);
                quoteLineResult.PricingRfq.UnitCost = product.Pricing?.UnitCost ?? 0M;
                quoteLineResult.PricingRfq.UnitCostDisplay = product.Pricing != null ? product.Pricing.UnitCostDisplay : string.Empty;
                // Show flags test each method's Value, and the matching method is then fetched by
                // Name. The two agree because GetCalculationMethods sets Name to Value.ToString().
                // A missing unit cost (0) hides the margin method.
                quoteLineResult.PricingRfq.ShowCustomerPrice = !quoteLineResult.PricingRfq.HasAdvancedConfiguration && result.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.Customer);
                quoteLineResult.PricingRfq.ShowListPrice = result.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.List);
                quoteLineResult.PricingRfq.ShowUnitCost = quoteLineResult.PricingRfq.UnitCost > 0 && !quoteLineResult.PricingRfq.HasAdvancedConfiguration && result.CalculationMethods.Any(o => o.Value == RfqCalculationMethod.Margin);

                quoteLineResult.PricingRfq.CalculationMethods = new List<CalculationMethodDto>();

                if (quoteLineResult.PricingRfq.ShowListPrice)
                {
                    quoteLineResult.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First(o => o.Name == RfqCalculationMethod.List.ToString()));
                }

                if (quoteLineResult.PricingRfq.ShowCustomerPrice)
                {
                    quoteLineResult.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First(o => o.Name == RfqCalculationMethod.Customer.ToString()));
                }

                if (quoteLineResult.PricingRfq.ShowUnitCost)
                {
                    quoteLineResult.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First(o => o.Name == RfqCalculationMethod.Margin.ToString()));
                }

                quoteLineResult.PricingRfq.PriceBreaks = new List<BreakPriceDto>();

                if (product.Pricing?.UnitRegularBreakPrices != null && product.Pricing.UnitRegularBreakPrices.Count > 0)
                {
                    foreach (var breakPrice in product.Pricing.UnitRegularBreakPrices)
                    {
                        quoteLineResult.PricingRfq.PriceBreaks.Add(new BreakPriceDto
                        {
                            BreakQty = breakPrice.BreakQty,
                            BreakPrice = breakPrice.BreakPrice,
                            BreakPriceDisplay = this.CurrencyFormatProvider.GetString(breakPrice.BreakPrice, currency)
                        });
                    }
                }
                else
                {
                    // With no regular break prices, a single break at quantity 1 is added. It uses
                    // the regular price, or the cart line's net price when product pricing is
                    // absent, and has no display string.
                    quoteLineResult.PricingRfq.PriceBreaks.Add(new BreakPriceDto
                    {
                        BreakQty = 1,
                        BreakPrice = product.Pricing?.UnitRegularPrice ?? cartLine.UnitNetPrice
                    });
                }

                // The quote cart's salesperson is dereferenced here, so it must be set whenever
                // calculation methods are present.
                decimal minimumMarginAllowed = salesperson.MinMarginAllowed;
                decimal maximumDiscountPercent = salesperson.MaxDiscountPercent;

                decimal priceByMinimumMarginAllowed = 0M, priceByMaximumDiscountAllowed;
                if (!quoteLineResult.PricingRfq.HasAdvancedConfiguration)
                {
                    // The discount floor is customer price times (1 − max%/100), and the margin
                    // floor is unit cost ÷ (1 − min%/100). For example, a 10% cap on a price of 50
                    // gives 45, and a 20% margin on a cost of 40 gives 50. A limit of 0 leaves
                    // that floor at 0.
                    priceByMaximumDiscountAllowed = maximumDiscountPercent > 0 ? ((1M - (maximumDiscountPercent / 100M)) * quoteLineResult.PricingRfq.CustomerPrice) : 0;
                    if (quoteLineResult.PricingRfq.UnitCost > 0 && minimumMarginAllowed > 0)
                    {
                        priceByMinimumMarginAllowed = quoteLineResult.PricingRfq.UnitCost / (1M - (minimumMarginAllowed / 100M));
                    }
                }
                else
                {
                    // Configured products have only a discount floor, based on the cart line's net
                    // price, so no margin floor applies.
                    priceByMaximumDiscountAllowed = maximumDiscountPercent > 0 ? ((1M - (maximumDiscountPercent / 100M)) * cartLine.UnitNetPrice) : 0;
                }

                if (priceByMinimumMarginAllowed >= 0 || priceByMaximumDiscountAllowed >= 0)
                {
                    // The higher of the two floors wins. In the example above, 50 beats 45, so 50
                    // is the minimum allowed.
                    quoteLineResult.PricingRfq.MinimumPriceAllowed = priceByMinimumMarginAllowed > priceByMaximumDiscountAllowed ? priceByMinimumMarginAllowed : priceByMaximumDiscountAllowed;
                }

                // Rounded to cents with midpoint away from zero, so 12.345 becomes 12.35. A result
                // of zero or less is shown as "0" instead of a formatted currency string.
                quoteLineResult.PricingRfq.MinimumPriceAllowed = Math.Round(quoteLineResult.PricingRfq.MinimumPriceAllowed, 2, MidpointRounding.AwayFromZero);
                quoteLineResult.PricingRfq.MinimumPriceAllowedDisplay = quoteLineResult.PricingRfq.MinimumPriceAllowed > 0 ? this.CurrencyFormatProvider.GetString(quoteLineResult.PricingRfq.MinimumPriceAllowed, currency) : "0";
            }

            return quoteLineResult;
        }
    }
}
