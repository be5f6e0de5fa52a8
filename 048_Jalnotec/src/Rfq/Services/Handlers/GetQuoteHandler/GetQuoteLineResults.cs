/*
 * Turns each cart line result, built earlier in the chain along with result.Cart, into a quote
 * line result by object mapping. It then sets the quote and line ids from the cart.
 */
namespace Jalnotec.Rfq.Services.Handlers.GetQuoteHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName(nameof(GetQuoteLineResults))]
    public sealed class GetQuoteLineResults : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public GetQuoteLineResults(IObjectToObjectMapper objectToObjectMapper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
        }

        public override int Order => 900;

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            // The list is rebuilt from scratch, so it always holds exactly one entry per cart line
            // result, in the same order.
            result.QuoteLineResults = new System.Collections.Generic.List<GetQuoteLineResult>();
            foreach (var cartLineResult in result.CartLineResults)
            {
                var quoteLineResult = this.objectToObjectMapper.Map<Cart.Services.Results.GetCartLineResult, GetQuoteLineResult>(cartLineResult);
                // These ids are set after mapping, so they take precedence over anything the
                // mapper copied.
                quoteLineResult.QuoteId = result.Cart.Id;
                quoteLineResult.QuoteLineId = cartLineResult.CartLine.Id;
                result.QuoteLineResults.Add(quoteLineResult);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
