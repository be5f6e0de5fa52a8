/*
 * Applies edits to a quote: when an expiration date is given it loads the quote through the
 * GetQuote handler and sets that date, then writes status, job type and job name onto the loaded
 * CustomerOrder and passes control to the next handler. The statuses QuoteRequested, QuoteProposed
 * and JobAccepted are not written here; for those it goes straight to the next handler, and
 * UpdateQuoteStatusHandler sends the same three statuses through the cart service. The quote
 * entity returned by GetQuote is result.QuoteResult.Cart itself, so every change made here shows
 * up in the result.
 */
namespace Jalnotec.Rfq.Services.Handlers
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteHandler")]
    public class UpdateQuoteHandler : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public UpdateQuoteHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // Stays null until a load is needed, so the quote is fetched at most once per call.
            CustomerOrder quote = null;

            if (parameter.ExpirationDate.HasValue)
            {
                quote = this.GetQuote(unitOfWork, parameter, result);

                if (quote == null)
                {
                    // GetQuote has already written the error into result, so returning here stops
                    // the chain.
                    return result;
                }

                result.QuoteResult.Cart.QuoteExpirationDate = (DateTimeOffset?)parameter.ExpirationDate;
            }

            if (parameter.Status.EqualsIgnoreCase("QuoteRequested") || parameter.Status.EqualsIgnoreCase("QuoteProposed") || parameter.Status.EqualsIgnoreCase("JobAccepted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Reuses the quote loaded for the expiration date and loads it only when no date was
            // given.
            quote = quote ?? this.GetQuote(unitOfWork, parameter, result);

            if (quote == null)
            {
                return result;
            }

            // A blank status or job name leaves the stored value as it is.
            if (!parameter.Status.IsBlank())
            {
                quote.Status = parameter.Status;
            }

            // The flag can only set the type to Job; a false flag never resets it.
            if (parameter.IsJobQuote)
            {
                quote.Type = "Job";
            }

            if (!parameter.JobName.IsBlank())
            {
                quote.CustomerReference1 = parameter.JobName;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Runs the GetQuote handler, keeps its whole result on result.QuoteResult and returns its
        /// Cart. A failed lookup copies that sub code and message into result, and a successful
        /// lookup with no cart records RfqQuoteNotFound; both cases return null.
        /// </summary>
        private CustomerOrder GetQuote(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            result.QuoteResult = this.HandlerFactory.GetHandler<IHandler<GetQuoteParameter, GetQuoteResult>>().Execute(unitOfWork, new GetQuoteParameter(parameter.QuoteId), new GetQuoteResult());

            if (result.QuoteResult.ResultCode != ResultCode.Success)
            {
                this.CreateErrorServiceResult(result, result.QuoteResult.SubCode, result.QuoteResult.Message);
                return null;
            }

            if (result.QuoteResult.Cart == null)
            {
                this.CreateErrorServiceResult(result, SubCode.RfqQuoteNotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            return result.QuoteResult.Cart;
        }
    }
}
