/*
 * Copies a requested expiration date onto the quote held in result.GetQuoteResult, which an
 * earlier handler in the chain must have loaded. A null date leaves the stored date unchanged, and
 * in both cases the chain continues.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName(nameof(UpdateExpirationDate))]
    public sealed class UpdateExpirationDate : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        public override int Order => 700;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (parameter.ExpirationDate == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the cart object already in the result is changed; this step does not fetch or
            // save anything itself.
            result.GetQuoteResult.Cart.QuoteExpirationDate = parameter.ExpirationDate;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
