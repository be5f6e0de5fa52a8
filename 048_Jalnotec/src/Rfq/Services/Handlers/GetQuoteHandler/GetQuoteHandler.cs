/*
 * Builds the result for reading a single quote in three handler steps. GetCart loads the cart and
 * rejects carts that are not quotes or jobs, or that the current user may not view.
 * CreateGetQuoteResult maps the loaded cart result into a fresh GetQuoteResult, and
 * CreatePricingRfqs attaches a pricing RFQ to every quote line. Each step reads what the previous
 * one stored on the result, and their Order values 500, 600 and 1000 follow that sequence. Any
 * failure returns an error result at once instead of calling the next handler.
 */
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Pipelines;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Results;
using Jalnotec.Data.Entities;

namespace Jalnotec.Rfq.Services.Handlers.GetQuoteHandler
{
    [DependencyName("CreatePricingRfqs")]
    public sealed class CreatePricingRfqs : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private IRfqPipeline rfqPipeline;

        public override int Order => 1000;

        public CreatePricingRfqs(IRfqPipeline rfqPipeline)
        {
            this.rfqPipeline = rfqPipeline;
        }

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            // Without calculation methods there is nothing to price, so every line is left without
            // a PricingRfq and the chain continues unchanged.
            if (result.CalculationMethods == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An empty line list just passes through. The first line whose RFQ lookup fails ends
            // the chain with that lookup's sub code and message, and lines handled before it keep
            // the PricingRfq already assigned.
            foreach (var quoteLineResult in result.QuoteLineResults)
            {
                var getPricingRfqResult = this.rfqPipeline.GetPricingRfq(new GetPricingRfqParameter {
                    QuoteLine = quoteLineResult.CartLine,
                    CalculationMethods = result.CalculationMethods,
                    Currency = result.Cart.Currency,
                    Product = quoteLineResult.ProductDto,
                    Salesperson = result.Cart.Salesperson
                });
                if (getPricingRfqResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getPricingRfqResult.SubCode, getPricingRfqResult.Message);
                }

                quoteLineResult.PricingRfq = getPricingRfqResult.PricingRfq;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetCart")]
    public sealed class GetCart : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private readonly ICartService cartService;

        private readonly IUserProfileUtilities userProfileUtilities;

        public override int Order => 500;

        public GetCart(
            ICartService cartService,
            IUserProfileUtilities userProfileUtilities)
        {
            this.cartService = cartService;
            this.userProfileUtilities = userProfileUtilities;
        }

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            var getCartResult = this.cartService.GetCart(new GetCartParameter
            {
                CartId = parameter.QuoteId,
                GetCartLineResults = true,
                GetCostCodes = true,
                GetValidation = true,
                GetShipTos = parameter.GetShipTos
            });

            // Load failure, a missing cart and a cart whose Type is neither "Quote" nor "Job"
            // (compared case-sensitively) are all reported as NotFound, so callers cannot tell
            // these cases apart.
            if ((getCartResult.ResultCode != ResultCode.Success) || (getCartResult.Cart == null) ||
                ((getCartResult.Cart.Type != "Quote") && (getCartResult.Cart.Type != "Job")))
            {
                return
                    this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // Existence is checked before permission, so an unknown id yields NotFound rather than
            // access denied.
            if (!this.userProfileUtilities.CanViewQuote(getCartResult.Cart))
            {
                return
                    this.CreateErrorServiceResult(result, SubCode.RfqAccessDenied,
                        MessageProvider.Current.Rfq_AccessDenied);
            }

            // CreateGetQuoteResult reads this stored cart result, which is why GetCart must run
            // before it.
            result.GetCartResult = getCartResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("CreateGetQuoteResult")]
    public sealed class CreateGetQuoteResult : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        private readonly IObjectToObjectMapper objectToObjectMapper;

        public override int Order => 600;

        public CreateGetQuoteResult(IObjectToObjectMapper objectToObjectMapper)
        {
            this.objectToObjectMapper = objectToObjectMapper;
        }

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            // The mapped object replaces the incoming result rather than being merged into it, so
            // everything later handlers read must come from GetCartResult.
            result = this.objectToObjectMapper.Map<Cart.Services.Results.GetCartResult, GetQuoteResult>(result.GetCartResult);
            // Only a salesperson can edit, and not once the quote is proposed. IsSalesperson true
            // with Status "QuoteRequested" gives true; the same with "QuoteProposed", or any
            // status with IsSalesperson false, gives false.
            result.IsEditable = result.IsSalesperson && result.Cart.Status != "QuoteProposed";
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
