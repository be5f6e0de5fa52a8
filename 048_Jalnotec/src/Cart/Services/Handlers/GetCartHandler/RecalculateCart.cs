/*
 * Reprices one cart through the pricing pipeline. This happens only when the cart has lines, is in
 * one of four editable or pending statuses, and either recalculation is forced or the last pricing
 * is older than the configured number of minutes. Before pricing it flags shipping, tax and,
 * except for quotes and jobs, promotions for recalculation. A successful run replaces result.Cart
 * with the priced cart. A failed run blocks checkout, clears LastPricingOn, turns off shipping and
 * tax on the parameter and copies the pipeline's messages; the chain still continues.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
  using System.Linq;
  using Jalnotec.Cart.Services.Parameters;
  using Jalnotec.Cart.Services.Results;
  using Jalnotec.Common.Providers;
  using Jalnotec.Core.Interfaces.Data;
  using Jalnotec.Core.Interfaces.Dependency;
  using Jalnotec.Core.Plugins.Pipelines.Pricing;
  using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
  using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
  using Jalnotec.Core.Services;
  using Jalnotec.Core.Services.Handlers;
  using Jalnotec.Core.SystemSetting.Groups.OrderManagement;

  [DependencyName("RecalculateCart")]
  public sealed class RecalculateCart : HandlerBase<GetCartParameter, GetCartResult>
  {
    private readonly IPricingPipeline pricingPipeline;
    private readonly CartSettings cartSettings;

    public RecalculateCart(IPricingPipeline pricingPipeline, CartSettings cartSettings)
    {
      this.pricingPipeline = pricingPipeline;
      this.cartSettings = cartSettings;
    }

    public override int Order => 900;

    public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
    {
      if (result.Cart.OrderLines.Any())
      {
        var status = result.Cart.Status;
        // Carts in any other status, such as submitted orders, pass along without repricing.
        if (status != "Cart" && status != "AlternateCart" && status != "Saved" && status != "AwaitingApproval")
        {
          return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        if (!parameter.ForceRecalculation)
        {
          // With MinutesBeforeRecalculation 30 and LastPricingOn at 10:00, a request at 10:20
          // skips repricing and one at 10:31 reprices. A null LastPricingOn makes the condition
          // false, so the cart reprices.
          if (result.Cart.LastPricingOn != null && result.Cart.LastPricingOn.Value.DateTime.AddMinutes(this.cartSettings.MinutesBeforeRecalculation) > DateTimeProvider.Current.Now)
          {
            return this.NextHandler.Execute(unitOfWork, parameter, result);
          }
        }

        result.Cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
        result.Cart.RecalculateTax = true;
        // The local status variable is reused to hold the cart type; quotes and jobs are not
        // flagged for promotion recalculation.
        status = result.Cart.Type;
        if (status != "Quote" && status != "Job")
        {
          result.Cart.RecalculatePromotions = true;
        }

        GetCartPricingResult cartPricingResult = this.pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.Cart));
        if (cartPricingResult.ResultCode == ResultCode.Success)
        {
          result.Cart = cartPricingResult.Cart;
          result.CartNotPriced = false;
        }
        else
        {
          result.CanCheckOut = false;
          result.CartNotPriced = true;
          // Clearing LastPricingOn makes the next non-forced request reprice instead of waiting
          // out the interval.
          result.Cart.LastPricingOn = null;

          // The same parameter object is passed to NextHandler, so these cleared flags travel with
          // it.
          parameter.CalculateShipping = false;
          parameter.CalculateTax = false;

          this.CopyMessages(cartPricingResult, result);
        }
      }

      return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
  }
}
