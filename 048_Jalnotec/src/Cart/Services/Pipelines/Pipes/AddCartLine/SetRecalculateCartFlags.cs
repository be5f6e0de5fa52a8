/*
 * Acts only when AddCartLine reports that a line was added. It then marks the cart for promotion
 * and tax recalculation and stamps the time from which shipping must be recalculated. It also runs
 * the cart pipeline's CalculateHandling at once. A reused line leaves all of these alone.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.AddCartLine
{
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;

    public sealed class SetRecalculateCartFlags : IPipe<AddCartLineParameter, AddCartLineResult>
    {
        private readonly ICartPipeline cartPipeline;

        public SetRecalculateCartFlags(ICartPipeline cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public int Order
        {
            // 400 is above AddCartLine's 300, which is where WasAdded gets set.
            get { return 400; }
        }

        public AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            if (!result.WasAdded)
            {
                return result;
            }

            parameter.Cart.RecalculatePromotions = true;
            parameter.Cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            parameter.Cart.RecalculateTax = true;
            // Handling is recomputed at once rather than flagged; a failure becomes this
            // pipeline's error result with the same SubCode and Message.
            var calculateHandlingResult = this.cartPipeline.CalculateHandling(
                new CalculateHandlingParameter
                {
                    Cart = parameter.Cart
                });
            if (calculateHandlingResult.ResultCode != ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, calculateHandlingResult.SubCode, calculateHandlingResult.Message);
            }

            return result;
        }
    }
}
