/*
 * Runs the job quote query that CreateQuery builds; CreateQuery has Order 600, lower than this
 * handler's 700. Each returned order is wrapped in a GetJobQuoteResult as its Cart, and control
 * then passes to the next handler.
 */
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;

namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteCollectionHandler
{
    [DependencyName("CreateGetJobQuoteResults")]
    public sealed class CreateGetJobQuoteResults : HandlerBase<GetJobQuoteCollectionParameter, GetJobQuoteCollectionResult>
    {
        public override int Order => 700;

        public override GetJobQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetJobQuoteCollectionParameter parameter, GetJobQuoteCollectionResult result)
        {
            // ToList executes the query here and loads every matching order at once; an empty
            // query gives an empty list.
            result.GetJobQuoteResults = result.JobQuotesQuery
                .ToList()
                .Map(o => new GetJobQuoteResult
                {
                    Cart = o
                })
                .ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
