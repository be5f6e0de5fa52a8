/*
 * After cart lines are removed, reruns the cart's handling calculation through the injected cart
 * pipeline and passes any failure back through the remove-lines result.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLines
{
    [DependencyName(nameof(RecalculateHandling))]
    public sealed class RecalculateHandling : IPipe<RemoveCartLinesParameter, RemoveCartLinesResult>
    {
        private readonly ICartPipeline _cartPipeline;

        public RecalculateHandling(ICartPipeline cartPipeline)
        {
            this._cartPipeline = cartPipeline;
        }

        /// <summary>
        /// Order 400 places this pipe after SetRecalculateCartFlags (300) and before
        /// SetImpersonatedBy (500).
        /// </summary>
        public int Order => 400;

        public RemoveCartLinesResult Execute(IUnitOfWork unitOfWork, RemoveCartLinesParameter parameter, RemoveCartLinesResult result)
        {
            var calculateHandlingResult = _cartPipeline.CalculateHandling(new CalculateHandlingParameter { Cart = parameter.Cart });
            // Any code other than Success turns this result into an error that carries the
            // handling step's sub code and message; on success the incoming result is returned
            // unchanged.
            if (calculateHandlingResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, calculateHandlingResult.SubCode, calculateHandlingResult.Message);
            }

            return result;
        }
    }
}
