/*
 * Moves a cart to the site's current currency when the cart was loaded without an explicit id and
 * its currency differs. It converts the cart through the order utilities, flags tax, promotions
 * and shipping for recalculation, and runs a forced pricing pass. A pricing failure ends the chain
 * with the pipeline's sub code and message. Both dependencies are lazy, so they are resolved only
 * when a currency change actually happens.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
  using System;
  using Jalnotec.Cart.Services;
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Context;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.EntityUtilities;
  using Jalnotec.Core.Plugins.Pipelines.Pricing;
  using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
  using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Data.Entities.Dtos;

  [DependencyName("SetCurrency")]
  public sealed class SetCurrency : HandlerBase<GetCartParameter, GetCartResult>
  {
    private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;
    private readonly Lazy<IPricingPipeline> pricingPipeline;

    public SetCurrency(Lazy<ICustomerOrderUtilities> customerOrderUtilities, Lazy<IPricingPipeline> pricingPipeline)
    {
      this.customerOrderUtilities = customerOrderUtilities;
      this.pricingPipeline = pricingPipeline;
    }

    public override int Order => 800;

    public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
    {
      // Carts requested by id keep their stored currency.
      if (parameter.CartId.HasValue)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      CurrencyDto currencyDto = SiteContext.Current.CurrencyDto;
      // With no site currency, or one matching the cart's, there is nothing to convert.
      if (currencyDto == null || result.Cart.CurrencyId == currencyDto.Id)
      {
        return this.NextHandler.Execute(unitOfWork, parameter, result);
      }

      this.customerOrderUtilities.Value.SetCurrency(result.Cart, currencyDto.Id);
      // A currency change invalidates tax, promotions and shipping, so each is flagged before
      // pricing.
      result.Cart.RecalculateTax = true;
      result.Cart.RecalculatePromotions = true;
      result.Cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;

      // Forcing is set on the pricing parameter itself, independent of any ForceRecalculation
      // value on GetCartParameter.
      GetCartPricingResult cartPricingResult = this.pricingPipeline.Value.GetCartPricing(new GetCartPricingParameter(result.Cart)
      {
        ForceRecalculation = true
      });

      if (cartPricingResult.ResultCode != ResultCode.Success)
      {
        return this.CreateErrorServiceResult(result, cartPricingResult.SubCode, cartPricingResult.Message);
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
