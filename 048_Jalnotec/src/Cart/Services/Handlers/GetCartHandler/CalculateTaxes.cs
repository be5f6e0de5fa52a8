/*
 * Recalculates tax for the cart when the caller asks for it. Execute first re-applies bill-to and
 * ship-to on a modifiable cart through PopulateAddresses, then requests tax-only pricing that
 * passes the caller's AllowInvalidAddress flag along. A successful result whose tax address was
 * normalized is marked with an invalid-address tax failure reason, and messages from a failed call
 * are copied onto the result. Control always continues to the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(CalculateTaxes))]
    public sealed class CalculateTaxes : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly ICartPipeline cartPipeline;
        private readonly IPricingPipeline pricingPipeline;

        public CalculateTaxes(ICartPipeline cartPipeline, IPricingPipeline pricingPipeline)
        {
            this.cartPipeline = cartPipeline;
            this.pricingPipeline = pricingPipeline;
        }

        public override int Order => 1800;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            if (!parameter.CalculateTax)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            PopulateAddresses(result);

            var getCartPricingResult = pricingPipeline.GetCartPricing(new GetCartPricingParameter(result.Cart)
            {
                CalculateTaxes = true,
                CalculateOrderLines = false,
                AllowInvalidAddress = parameter.AllowInvalidAddress,
            });
            // Success with SubCode TaxAddressNormalized still sets TaxFailureReason to
            // InvalidAddress; a failure leaves TaxFailureReason untouched and only has its
            // messages copied below.
            if (getCartPricingResult.ResultCode == ResultCode.Success && getCartPricingResult.SubCode == SubCode.TaxAddressNormalized)
            {
                result.TaxFailureReason = TaxFailureReason.InvalidAddress;
            }

            if (getCartPricingResult.ResultCode != ResultCode.Success)
            {
                this.CopyMessages(getCartPricingResult, result);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Does nothing unless CanModifyOrder is true, a flag PopulateCanModifyOrder sets at Order
        /// 1400. It passes the cart's own customer and ship-to back through the cart pipeline's
        /// SetBillTo and SetShipTo, each result going through PipelineHelper.VerifyResults.
        /// </summary>
        internal void PopulateAddresses(GetCartResult result)
        {
            if (!result.CanModifyOrder)
            {
                return;
            }

            // TermsCode is captured before SetBillTo and SetShipTo and written back after them, so
            // whatever terms code those calls leave on the cart is overwritten with the value it
            // had before.
            var termsCode = result.Cart.TermsCode;

            PipelineHelper.VerifyResults(cartPipeline.SetBillTo(new SetBillToParameter
            {
                Cart = result.Cart,
                BillTo = result.Cart.Customer,
            }));

            PipelineHelper.VerifyResults(cartPipeline.SetShipTo(new SetShipToParameter
            {
                Cart = result.Cart,
                ShipTo = result.Cart.ShipTo,
            }));

            result.Cart.TermsCode = termsCode;
        }
    }
}
