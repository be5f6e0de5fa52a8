/*
 * Builds the job quote result from the GetCartResult that GetCart (Order 500) stores, at Order
 * 600. The cart result is mapped into a fresh GetJobQuoteResult, and quote fields are derived from
 * the cart. Each cart line result is then mapped into a job quote line tagged with the cart's id
 * before the next handler runs.
 */
namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteHandler
{
    using System;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;

    [DependencyName("CreateGetJobQuoteResult")]
    public sealed class CreateGetJobQuoteResult : HandlerBase<GetJobQuoteParameter, GetJobQuoteResult>
    {
        private readonly IObjectToObjectMapper _objectToObjectMapper;

        public CreateGetJobQuoteResult(IObjectToObjectMapper objectToObjectMapper)
        {
            this._objectToObjectMapper = objectToObjectMapper;
        }

        public override int Order => 600;

        public override GetJobQuoteResult Execute(IUnitOfWork unitOfWork, GetJobQuoteParameter parameter, GetJobQuoteResult result)
        {
            var getCartResult = result.GetCartResult;
            // The incoming result object is replaced by the mapped one. That is why getCartResult
            // is kept in a local first, because the line loop below still needs it.
            result = this._objectToObjectMapper.Map<GetCartResult, GetJobQuoteResult>(getCartResult);

            // Editable only for an accepted job seen by a non-salesperson. For example, status
            // "JobAccepted" with IsSalesperson false gives true, and any other status gives false.
            result.IsEditable = result.Cart.Status == "JobAccepted" && !result.IsSalesperson;
            // A missing quote expiration date becomes DateTimeOffset.MinValue, so the field is
            // never null.
            result.ExpirationDate = result.Cart.QuoteExpirationDate?.LocalDateTime ?? DateTimeOffset.MinValue;
            result.JobName = result.Cart.CustomerReference1;
            result.CurrencySymbol = result.Cart.Currency.CurrencySymbol;

            // Each mapped line gets the cart's id as JobQuoteId and is appended in the cart's line
            // order.
            foreach (var cartLine in getCartResult.CartLineResults)
            {
                var orderLineResult = this._objectToObjectMapper.Map<GetCartLineResult, GetJobQuoteLineResult>(cartLine);
                orderLineResult.JobQuoteId = getCartResult.Cart.Id;
                result.JobQuoteLineResults.Add(orderLineResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
