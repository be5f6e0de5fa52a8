/*
 * Loads a quote for display. It first checks that the user may view it, then fetches the
 * underlying cart through the cart service and maps that cart result onto a quote result. Anything
 * that is not a quote or job order is rejected. The handler then adds editability, the RFQ message
 * thread, salesperson calculation methods and quote line results before passing the result on.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Message.Services;
    using Jalnotec.Message.Services.Parameters;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("GetQuoteHandler")]
    public class GetQuoteHandler : HandlerBase<GetQuoteParameter, GetQuoteResult>
    {
        protected readonly ICartService CartService;

        protected readonly IMessageService MessageService;

        protected readonly ISalespersonRepository SalespersonRepository;

        protected readonly IQuoteHelper QuoteHelper;

        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public GetQuoteHandler(
            ICartService cartService,
            IMessageService messageService,
            ISalespersonRepository salespersonRepository,
            IQuoteHelper quoteHelper,
            IObjectToObjectMapper objectToObjectMapper)
        {
            this.CartService = cartService;
            this.MessageService = messageService;
            this.SalespersonRepository = salespersonRepository;
            this.QuoteHelper = quoteHelper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public override int Order => 500;

        public override GetQuoteResult Execute(IUnitOfWork unitOfWork, GetQuoteParameter parameter, GetQuoteResult result)
        {
            if (!this.QuoteHelper.CanUserViewQuote(unitOfWork, parameter.QuoteId))
            {
                return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Rfq_AccessDenied);
            }

            // The quote id is used directly as the cart id. Line results, cost codes and
            // validation are always requested, while ship-tos are loaded only when the caller asks
            // for them.
            GetCartResult getCartResult = this.CartService.GetCart(new GetCartParameter
            {
                CartId = parameter.QuoteId,
                GetCartLineResults = true,
                GetCostCodes = true,
                GetValidation = true,
                GetShipTos = parameter.GetShipTos
            });

            // The mapped object replaces the incoming result, so anything earlier handlers put on
            // result is dropped from here on.
            result = this.ObjectToObjectMapper.Map<GetCartResult, GetQuoteResult>(getCartResult);

            // Three cases report the same InvalidData "order not found" error: a failed cart
            // lookup, a failed mapping, or a cart whose type is neither Quote nor Job. Ordinary
            // carts therefore cannot be read through this handler.
            if (getCartResult.ResultCode != ResultCode.Success || result == null || (result.Cart.Type != Core.Constants.Order.Types.Quote && result.Cart.Type != Core.Constants.Order.Types.Job))
            {
                return this.CreateErrorServiceResult(result, SubCode.InvalidData, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // Only a salesperson can edit, and not once the quote is in QuoteProposed status; a
            // buyer always gets IsEditable false.
            result.IsEditable = result.IsSalesperson && (result.Cart.Status != Core.Constants.Order.Statuses.QuoteProposed);
            result.MessageCollection = this.GetMessageCollection(unitOfWork, result.Cart.Id);

            // Calculation methods are filled only when the current user has a salesperson record;
            // otherwise they stay as the mapper left them.
            var salesPerson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(Core.Context.SiteContext.Current.UserProfile.Id);
            if (salesPerson != null)
            {
                result.CalculationMethods = this.QuoteHelper.GetCalculationMethods(unitOfWork, salesPerson);
            }

            // Called for its effect on result; GetQuoteLineHandler picks single lines from the
            // QuoteLineResults this chain produces.
            this.QuoteHelper.GetQuoteLineResultCollection(unitOfWork, result);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Builds the message thread from the message service entries filed under process "RFQ" for
        /// this order, in the service's order. A sender with a salesperson record is shown by the
        /// salesperson's name. Other senders, and messages with no sender id, fall back to the
        /// quote helper's display name for the sender profile.
        /// </summary>
        protected virtual System.Collections.Generic.IList<GetRfqMessageResult> GetMessageCollection(IUnitOfWork unitOfWork, Guid quoteId)
        {
            var getMessageCollectionResult = this.MessageService.GetMessageCollection(new GetMessageCollectionParameter
            {
                CustomerOrderId = quoteId,
                Process = "RFQ"
            });

            var messages = new System.Collections.Generic.List<GetRfqMessageResult>();

            foreach (var messageAudit in getMessageCollectionResult.MessageDtos.Select(m => m.MessageAudit))
            {
                var salesPerson = messageAudit.FromUserProfileId.HasValue ? unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(messageAudit.FromUserProfileId.Value) : null;

                var displayName = salesPerson != null ? salesPerson.Name : this.QuoteHelper.GetDisplayName(messageAudit.FromUserProfile);

                messages.Add(
                    new GetRfqMessageResult
                    {
                        CreatedDate = messageAudit.CreatedOn,
                        Body = messageAudit.Message.Body,
                        DisplayName = displayName
                    });
            }

            return messages;
        }
    }
}
