/*
 * Deletes a quote in two steps. GetQuote loads it through the quote service and stores the load
 * result. RemoveQuote then checks that the caller is a salesperson and deletes the quote's cart
 * order. RemoveQuote reads the GetQuoteResult stored by GetQuote, so it must run after it, as
 * Order 600 after 500 reflects.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.RemoveQuoteHandler
{
    [DependencyName("GetQuote")]
    public sealed class GetQuote : HandlerBase<RemoveQuoteParameter, RemoveQuoteResult>
    {        
        public override int Order => 500;

        private IQuoteService quoteService;

        public GetQuote(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        public override RemoveQuoteResult Execute(IUnitOfWork unitOfWork, RemoveQuoteParameter parameter, RemoveQuoteResult result)
        {
            var getResult = this.quoteService.GetQuote(new GetQuoteParameter(parameter.QuoteId));
            // Any load failure, whatever its cause, is reported as RfqServiceQuoteNotFound with
            // the order-not-found message, and the original sub code is not passed on.
            if (getResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, SubCode.RfqServiceQuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            result.GetQuoteResult = getResult;
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("RemoveQuote")]
    public sealed class RemoveQuote : HandlerBase<RemoveQuoteParameter, RemoveQuoteResult>
    {
        public override int Order => 600;

        public override RemoveQuoteResult Execute(IUnitOfWork unitOfWork, RemoveQuoteParameter parameter, RemoveQuoteResult result)
        {
            // Only the salesperson flag computed during the load decides access; anyone else gets
            // access denied and nothing is deleted.
            if (!result.GetQuoteResult.IsSalesperson)
            {
                return this.CreateErrorServiceResult(result, SubCode.RfqAccessDenied, MessageProvider.Current.Rfq_AccessDenied);
            }

            // The cart is a CustomerOrder entity, so it is removed through that repository within
            // the caller's unit of work.
            var repository = unitOfWork.GetRepository<CustomerOrder>();
            repository.Delete(result.GetQuoteResult.Cart);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
