/*
 * Shared helpers for RFQ quote handlers. They decide who may view a quote, find a quote's
 * salesperson with a configured default as fallback, build display names and translated labels,
 * and zero a quote line's break fields. They also build per-line results with pricing for the
 * quote screens. GetQuoteLineResultCollection sends each cart line of a GetQuoteResult through
 * GetQuoteLineResult, which reads result.Cart. When result.CalculationMethods is set, as
 * GetCalculationMethods builds it, it also reads the cart's salesperson. GetSalespersonForQuote
 * can write the default salesperson onto the quote it is given.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Reflection;
  using AutoMapper;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Catalog.Services.Dtos;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Localization;
  using Jalnotec.Core.Interfaces.Plugins.Pricing;
  using Jalnotec.Data.Entities;
  using Jalnotec.Rfq.Services.Dtos;
  using Jalnotec.Rfq.Services.Results;

  public abstract class QuoteHandlerBase<TIn, TOut> : HandlerBase<TIn, TOut>
  {
    protected readonly IContextProvider ContextProvider;
    protected readonly ITranslationLocalizer TranslationLocalizer;

    protected QuoteHandlerBase(IContextProvider contextProvider, ITranslationLocalizer translationLocalizer)
    {
      this.ContextProvider = contextProvider;
      this.TranslationLocalizer = translationLocalizer;
    }

    /// <summary>
    /// Access is granted to the quote's own user and to any user with the approver role. It is also
    /// granted to the quote's salesperson, or the default one, and to that salesperson's sales
    /// manager. It returns false when there is no current user or no quote with that id.
    /// </summary>
    protected bool CanUserViewQuote(IUnitOfWork unitOfWork, Guid quoteId)
    {
      UserProfile currentUserProfile = this.ContextProvider.CurrentUserProfile;
      CustomerOrder customerOrder = unitOfWork.GetRepository<CustomerOrder>().Get(quoteId);
      if (currentUserProfile == null || customerOrder == null)
        return false;
      // && binds tighter than ||, so this reads as (quote has a user and it is the current user)
      // or (current user is an approver).
      if (customerOrder.UserProfile != null && currentUserProfile.Id == customerOrder.UserProfile.Id || this.UserCanApproveOrder(currentUserProfile))
        return true;
      Salesperson salesperson = currentUserProfile.GetSalesperson();
      if (salesperson != null)
      {
        // This lookup may assign the default salesperson to the loaded quote as a side effect.
        Salesperson salespersonForQuote = this.GetSalespersonForQuote(unitOfWork, customerOrder);
        if (salespersonForQuote != null && (salespersonForQuote.Id == salesperson.Id || salespersonForQuote.SalesManager != null && salespersonForQuote.SalesManager.Id == salesperson.Id))
          return true;
      }
      return false;
    }

    /// <summary>
    /// The quote's own salesperson counts only if it has a linked user profile; otherwise the
    /// default is used and written onto quote.Salesperson. Returns null when no default salesperson
    /// matches.
    /// </summary>
    protected Salesperson GetSalespersonForQuote(IUnitOfWork unitOfWork, CustomerOrder quote)
    {
      if (quote.Salesperson != null && quote.Salesperson.UserProfile != null)
        return quote.Salesperson;
      Salesperson defaultSalesperson = this.GetDefaultSalesperson(unitOfWork);
      if (defaultSalesperson != null)
        quote.Salesperson = defaultSalesperson;
      return defaultSalesperson;
    }

    /// <summary>
    /// An approver is a user with a role named exactly "Administrator"; List.Contains compares
    /// strings case-sensitively.
    /// </summary>
    protected bool UserCanApproveOrder(UserProfile userProfile)
    {
      IList<string> approverRoleNames = (IList<string>) new List<string>();
      approverRoleNames.Add("Administrator");
      return userProfile.Roles.Any<Role>((u =>
      {
        return approverRoleNames.Contains(u.RoleName);
      }));
    }

    /// <summary>
    /// The "Default_Salesman" application setting holds a salesperson number. The first salesperson
    /// whose number equals it is returned, or null.
    /// </summary>
    protected Salesperson GetDefaultSalesperson(IUnitOfWork unitOfWork)
    {
      string defaultSalespersonNumber = ((IApplicationSettingRepository)unitOfWork.GetTypedRepository<IApplicationSettingRepository>()).GetOrCreateByName<string>("Default_Salesman");
      // The cast to Func selects Enumerable.FirstOrDefault, so the match runs in memory over the
      // table with case-sensitive string Equals.
      return unitOfWork.GetRepository<Salesperson>().GetTable().FirstOrDefault<Salesperson>((Func<Salesperson, bool>)(s => s.SalespersonNumber.Equals(defaultSalespersonNumber)));
    }

    /// <summary>
    /// UserName is used only when both names are blank. If just one is blank the result keeps the
    /// space, e.g. FirstName "Ann" and a blank LastName give "Ann ".
    /// </summary>
    protected string GetDisplayName(UserProfile userProfile)
    {
      if (userProfile.FirstName.IsBlank() && userProfile.LastName.IsBlank())
        return userProfile.UserName;
      return userProfile.FirstName + " " + userProfile.LastName;
    }

    /// <summary>
    /// Looks up defaultText in the System translation source for the current context's language.
    /// </summary>
    protected string T(string defaultText)
    {
      return this.TranslationLocalizer.GetLabel(this.CurrentContext.Language, TranslationDictionary.Sources.System, defaultText);
    }

    /// <summary>
    /// Sets BreakQty01..BreakQty10 and Amount01..Amount10 to 0 by reflection. PadLeft turns 1 into
    /// "01", and 10 stays "10".
    /// </summary>
    protected void ClearCurrentQuote(OrderLineRfq quote)
    {
      for (int index = 1; index < 11; ++index)
      {
        string str = index.ToString().PadLeft(2, '0');
        PropertyInfo property1 = quote.GetType().GetProperty("BreakQty" + str);
        property1.SetValue((object) quote, (object) 0M);
        PropertyInfo property2 = quote.GetType().GetProperty("Amount" + str);
        property2.SetValue((object) quote, (object) 0M);
      }
    }

    /// <summary>
    /// Replaces result.QuoteLineResults with a new list of one entry per cart line, in cart line
    /// order, and returns that same list.
    /// </summary>
    protected IList<GetQuoteLineResult> GetQuoteLineResultCollection(IUnitOfWork unitOfWork, GetQuoteResult result)
    {
      result.QuoteLineResults = (IList<GetQuoteLineResult>) new List<GetQuoteLineResult>();
      foreach (GetCartLineResult cartLineResult in (IEnumerable<GetCartLineResult>) result.CartLineResults)
      {
        GetQuoteLineResult quoteLineResult = this.GetQuoteLineResult(unitOfWork, result, cartLineResult);
        result.QuoteLineResults.Add(quoteLineResult);
      }
      return result.QuoteLineResults;
    }

    /// <summary>
    /// Maps the cart line with AutoMapper and sets its ids; RFQ pricing is added only when
    /// result.CalculationMethods is not null.
    /// </summary>
    protected GetQuoteLineResult GetQuoteLineResult(
      IUnitOfWork unitOfWork,
      GetQuoteResult result,
      Jalnotec.Cart.Services.Results.GetCartLineResult cartLineResult)
    {
      GetQuoteLineResult mapDestination = Mapper.Map<Jalnotec.Cart.Services.Results.GetCartLineResult, GetQuoteLineResult>(cartLineResult);
      // The quote is the cart order itself, so QuoteId is the cart's Id and QuoteLineId is the
      // cart line's Id.
      mapDestination.QuoteId = result.Cart.Id;
      mapDestination.QuoteLineId = mapDestination.CartLine.Id;
      if (result.CalculationMethods != null)
      {
        Currency currency = result.Cart.Currency;
        Salesperson salesperson = result.Cart.Salesperson;
        ProductDto productDto = mapDestination.ProductDto;
        OrderLine cartLine = mapDestination.CartLine;
        // Two pricing lookups in the line's unit of measure and order currency: this one bills the
        // cart's customer for the customer price, and the next one has no bill-to, which gives the
        // list price.
        PricingServiceResult customerPricing = cartLine.Product.GetProductPricing(new PricingServiceParameter(this.ContextProvider, unitOfWork)
        {
          BillTo = result.Cart.Customer,
          UnitOfMeasure = cartLine.UnitOfMeasure,
          CurrencyCode = cartLine.CustomerOrder.CurrencyCode
        });
        PricingServiceResult listPricing = cartLine.Product.GetProductPricing(new PricingServiceParameter(this.ContextProvider, unitOfWork)
        {
          BillTo = null,
          UnitOfMeasure = cartLine.UnitOfMeasure,
          CurrencyCode = cartLine.CustomerOrder.CurrencyCode
        });
        mapDestination.PricingRfq = new PricingRfqDto();
        mapDestination.PricingRfq.HasAdvancedConfiguration = cartLine.Product.ConfigurationObject != null;
        // Products with a configuration object take their list price from the cart line's actual
        // price instead of the pricing lookup.
        if (mapDestination.PricingRfq.HasAdvancedConfiguration)
        {
          mapDestination.PricingRfq.ListPrice = cartLine.ActualPrice;
        }
        else
        {
          // The first regular break price wins when any breaks exist; otherwise RegularPrice is
          // used.
          mapDestination.PricingRfq.ListPrice = listPricing.RegularBreakPrices != null && listPricing.RegularBreakPrices.Count > 0 ? listPricing.RegularBreakPrices[0].Price : listPricing.RegularPrice;
        }
        mapDestination.PricingRfq.ListPriceDisplay = Currency.Format(mapDestination.PricingRfq.ListPrice, currency);
        // Customer price follows the same rule, using actual break prices, then ActualPrice.
        mapDestination.PricingRfq.CustomerPrice = customerPricing.ActualBreakPrices != null && customerPricing.ActualBreakPrices.Count > 0 ? customerPricing.ActualBreakPrices[0].Price : customerPricing.ActualPrice;
        mapDestination.PricingRfq.CustomerPriceDisplay = Currency.Format(mapDestination.PricingRfq.CustomerPrice, currency);
        mapDestination.PricingRfq.UnitCost = productDto.Pricing != null ? productDto.Pricing.UnitCost : 0M;
        mapDestination.PricingRfq.UnitCostDisplay = productDto.Pricing != null ? productDto.Pricing.UnitCostDisplay : string.Empty;
        // Customer price is hidden for configured products. List price shows whenever List is
        // offered. Unit cost needs a positive cost, a non-configured product and Margin offered.
        mapDestination.PricingRfq.ShowCustomerPrice = !mapDestination.PricingRfq.HasAdvancedConfiguration && result.CalculationMethods.Any<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Value == RfqCalculationMethod.Customer));
        mapDestination.PricingRfq.ShowListPrice = result.CalculationMethods.Any<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Value == RfqCalculationMethod.List));
        mapDestination.PricingRfq.ShowUnitCost = mapDestination.PricingRfq.UnitCost > 0M && !mapDestination.PricingRfq.HasAdvancedConfiguration && result.CalculationMethods.Any<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Value == RfqCalculationMethod.Margin));
        // Methods are added in the fixed order List, Customer, Margin. They are matched by Name
        // equal to the enum's ToString, which is how GetCalculationMethods names them.
        mapDestination.PricingRfq.CalculationMethods = (IList<CalculationMethodDto>) new List<CalculationMethodDto>();
        if (mapDestination.PricingRfq.ShowListPrice)
          mapDestination.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Name == RfqCalculationMethod.List.ToString())));
        if (mapDestination.PricingRfq.ShowCustomerPrice)
          mapDestination.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Name == RfqCalculationMethod.Customer.ToString())));
        if (mapDestination.PricingRfq.ShowUnitCost)
          mapDestination.PricingRfq.CalculationMethods.Add(result.CalculationMethods.First<CalculationMethodDto>((Func<CalculationMethodDto, bool>) (o => o.Name == RfqCalculationMethod.Margin.ToString())));
        mapDestination.PricingRfq.PriceBreaks = (IList<BreakPriceDto>) new List<BreakPriceDto>();
        // Product break prices are copied with formatted display text. Without any, one break at
        // quantity 1 is made from the product's actual price, or the cart line's when product
        // pricing is null.
        if (productDto.Pricing != null && productDto.Pricing.ActualBreakPrices != null && productDto.Pricing.ActualBreakPrices.Count > 0)
        {
          foreach (BreakPriceDto breakPriceDto in (IEnumerable<BreakPriceDto>) productDto.Pricing.ActualBreakPrices)
          {
            BreakPriceDto priceBreak = new BreakPriceDto();
            priceBreak.BreakQty = breakPriceDto.BreakQty;
            priceBreak.BreakPrice = breakPriceDto.BreakPrice;
            priceBreak.BreakPriceDisplay = Currency.Format(breakPriceDto.BreakPrice, currency);
            mapDestination.PricingRfq.PriceBreaks.Add(priceBreak);
          }
        }
        else
        {
          BreakPriceDto breakPriceDto = new BreakPriceDto();
          breakPriceDto.BreakQty = 1M;
          breakPriceDto.BreakPrice = productDto.Pricing != null ? productDto.Pricing.ActualPrice : cartLine.ActualPrice;
          mapDestination.PricingRfq.PriceBreaks.Add(breakPriceDto);
        }
        // Limits come from the cart's salesperson, so pricing here needs result.Cart.Salesperson
        // to be set.
        decimal marginAllowed = salesperson.MinMarginAllowed;
        decimal maxDiscountPercent = salesperson.MaxDiscountPercent;
        decimal marginPrice = 0M;
        decimal discountPrice;
        if (!mapDestination.PricingRfq.HasAdvancedConfiguration)
        {
          // Discount floor example: MaxDiscountPercent 20 and CustomerPrice 50 give (1 - 0.2) * 50
          // = 40. Margin floor example: UnitCost 30 and MinMarginAllowed 40 give 30 / 0.6 = 50.
          discountPrice = maxDiscountPercent > 0M ? (1M - maxDiscountPercent / 100M) * mapDestination.PricingRfq.CustomerPrice : 0M;
          if (mapDestination.PricingRfq.UnitCost > 0M && marginAllowed > 0M)
            marginPrice = mapDestination.PricingRfq.UnitCost / (1M - marginAllowed / 100M);
        }
        else
          discountPrice = maxDiscountPercent > 0M ? (1M - maxDiscountPercent / 100M) * cartLine.ActualPrice : 0M;
        // The larger floor wins; in the example above 50 beats 40. If both come out negative,
        // MinimumPriceAllowed keeps the value mapping left.
        if (marginPrice >= 0M || discountPrice >= 0M)
          mapDestination.PricingRfq.MinimumPriceAllowed = marginPrice > discountPrice ? marginPrice : discountPrice;
        // Two decimals, rounding away from zero: 33.335 becomes 33.34.
        mapDestination.PricingRfq.MinimumPriceAllowed = Math.Round(mapDestination.PricingRfq.MinimumPriceAllowed, 2, MidpointRounding.AwayFromZero);
        // Zero or less is shown as the literal "0" rather than a formatted currency amount.
        mapDestination.PricingRfq.MinimumPriceAllowedDisplay = mapDestination.PricingRfq.MinimumPriceAllowed > 0M ? Currency.Format(mapDestination.PricingRfq.MinimumPriceAllowed, currency) : "0";
      }
      return mapDestination;
    }

    /// <summary>
    /// Three website settings turn the List, Customer and Margin methods on, in that order. List
    /// and Customer carry the salesperson's max discount percent, and Margin carries the minimum
    /// margin. All settings off gives an empty but non-null list, so GetQuoteLineResult still
    /// computes pricing with all Show flags false.
    /// </summary>
    protected IList<CalculationMethodDto> GetCalculationMethods(IUnitOfWork unitOfWork, Salesperson salesperson)
    {
      IList<CalculationMethodDto> source = (IList<CalculationMethodDto>) new List<CalculationMethodDto>();
      if (((IWebSiteConfigurationRepository)unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>()).GetOrCreateByName<bool>("RFQ_DisplayListPrice"))
      {
        CalculationMethodDto calculationMethodDto = new CalculationMethodDto();
        calculationMethodDto.Value = RfqCalculationMethod.List;
        calculationMethodDto.Name = RfqCalculationMethod.List.ToString();
        calculationMethodDto.DisplayName = this.T("Discount List");
        calculationMethodDto.MaximumDiscount = salesperson.MaxDiscountPercent;
        source.Add(calculationMethodDto);
      }
      if (((IWebSiteConfigurationRepository)unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>()).GetOrCreateByName<bool>("RFQ_DisplayCustomerPrice"))
      {
        CalculationMethodDto calculationMethodDto = new CalculationMethodDto();
        calculationMethodDto.Value = RfqCalculationMethod.Customer;
        calculationMethodDto.Name = RfqCalculationMethod.Customer.ToString();
        calculationMethodDto.DisplayName = this.T("Discount Customer");
        calculationMethodDto.MaximumDiscount = salesperson.MaxDiscountPercent;
        source.Add(calculationMethodDto);
      }
      if (((IWebSiteConfigurationRepository)unitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>()).GetOrCreateByName<bool>("RFQ_DisplayUnitCost"))
      {
        CalculationMethodDto calculationMethodDto = new CalculationMethodDto();
        calculationMethodDto.Value = RfqCalculationMethod.Margin;
        calculationMethodDto.Name = RfqCalculationMethod.Margin.ToString();
        calculationMethodDto.DisplayName = this.T("Above Margin");
        calculationMethodDto.MinimumMargin = salesperson.MinMarginAllowed;
        source.Add(calculationMethodDto);
      }
      return source;
    }
  }
}
