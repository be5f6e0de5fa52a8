/*
 * Adds a quote by running the update-quote handler with the status "QuoteRequested" and the
 * caller's note, user, job name and job flag. On success the updated quote is copied into this
 * result and the chain continues. On failure the sub-code and message go into an error result and
 * no later handler runs.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("AddQuoteHandler")]
    public class AddQuoteHandler : HandlerBase<AddQuoteParameter, AddQuoteResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public AddQuoteHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override AddQuoteResult Execute(IUnitOfWork unitOfWork, AddQuoteParameter parameter, AddQuoteResult result)
        {
            // A null job name becomes an empty string before it reaches the update handler.
            UpdateQuoteResult updateQuoteResult = this.HandlerFactory.GetHandler<IHandler<UpdateQuoteParameter, UpdateQuoteResult>>().Execute(unitOfWork, new UpdateQuoteParameter
            {
                Status = "QuoteRequested",
                Note = parameter.Note,
                UserId = parameter.UserId,
				JobName = parameter.JobName ?? string.Empty,
				IsJobQuote = parameter.IsJobQuote
            }, new UpdateQuoteResult());

            if (updateQuoteResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, updateQuoteResult.SubCode, updateQuoteResult.Message);
            }

            result.QuoteResult = updateQuoteResult.QuoteResult;

            // Reached only on success, so later handlers see the filled QuoteResult.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
