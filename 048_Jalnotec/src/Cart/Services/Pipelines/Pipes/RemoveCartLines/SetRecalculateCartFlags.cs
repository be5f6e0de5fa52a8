/*
 * Marks the cart for fresh promotion and tax calculation after lines are removed, and stamps the
 * time from which shipping must be recalculated. It only sets these values; the recalculation
 * itself is left to whatever reads them later.
 */
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Pipes.RemoveCartLines
{
    [DependencyName(nameof(SetRecalculateCartFlags))]
    public sealed class SetRecalculateCartFlags : IPipe<RemoveCartLinesParameter, RemoveCartLinesResult>
    {
        public int Order => 300;

        public RemoveCartLinesResult Execute(IUnitOfWork unitOfWork, RemoveCartLinesParameter parameter, RemoveCartLinesResult result)
        {
            parameter.Cart.RecalculatePromotions = true;
            // The time comes from DateTimeProvider.Current rather than from the system clock
            // directly.
            parameter.Cart.ShippingCalculationNeededAsOf = DateTimeProvider.Current.Now;
            parameter.Cart.RecalculateTax = true;

            return result;
        }
    }
}
