/*
 * Copies a requested quote expiration date onto the cart held in the update result, and leaves the
 * stored date unchanged when none is given.
 */
namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateExpirationDate")]
    public sealed class UpdateExpirationDate : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            if (!parameter.ExpirationDate.HasValue)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Cart is read from result.GetQuoteResult, which UpdateQuote (Order 500) or
            // UpdateStatus (Order 600) fills before this handler's 700.
            result.GetQuoteResult.Cart.QuoteExpirationDate = parameter.ExpirationDate;
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
