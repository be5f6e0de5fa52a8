/*
 * Loads the quote line being updated into result.QuoteLine and fails with a not-found error when
 * no order line has the given id. It also loads the quote line result that later handlers use,
 * then applies cost code and notes. A null cost code or null notes keeps the stored value, while
 * an empty string overwrites it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers.UpdateQuoteLineHandler
{
    [DependencyName(nameof(GetQuoteLine))]
    public sealed class GetQuoteLine : HandlerBase<UpdateQuoteLineParameter, UpdateQuoteLineResult>
    {
        private readonly IQuoteService quoteService;

        public GetQuoteLine(IQuoteService quoteService)
        {
            this.quoteService = quoteService;
        }

        /// <summary>
        /// Order 500 is the lowest value among these handlers, matching its role as the loader
        /// whose result.QuoteLine the others read.
        /// </summary>
        public override int Order
        {
            get { return 500; }
        }

        public override UpdateQuoteLineResult Execute(IUnitOfWork unitOfWork, UpdateQuoteLineParameter parameter, UpdateQuoteLineResult result)
        {
            result.QuoteLine = unitOfWork.GetRepository<OrderLine>().Get(parameter.QuoteLineDto.OrderLineId);

            if (result.QuoteLine == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.RfqServiceQuoteLineNotFound, MessageProvider.Current.Rfq_QuoteLine_NotFound);
            }

            result.GetQuoteLineResult = this.quoteService.GetQuoteLine(new GetQuoteLineParameter { QuoteId = parameter.QuoteId, QuoteLineId = parameter.QuoteLineDto.OrderLineId });

            result.QuoteLine.CostCode = parameter.QuoteLineDto.CostCode ?? result.QuoteLine.CostCode;
            result.QuoteLine.Notes = parameter.QuoteLineDto.Notes ?? result.QuoteLine.Notes;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
