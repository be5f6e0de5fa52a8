/*
 * Declares job quote list, get and update calls, each one parameter object in and one result out;
 * no add or remove member is declared.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.JobQuote.Services.Parameters;
using Jalnotec.JobQuote.Services.Results;

namespace Jalnotec.JobQuote.Services
{
    [DependencyInterceptable]
    public interface IJobQuoteService : IDependency
    {
        GetJobQuoteCollectionResult GetJobQuoteCollection(GetJobQuoteCollectionParameter parameter);

        GetJobQuoteResult GetJobQuote(GetJobQuoteParameter parameter);

        UpdateJobQuoteResult UpdateJobQuote(UpdateJobQuoteParameter parameter);
    }
}
