/*
 * Guards the job quote collection lookup. At Order 500 it rejects the request with a NotLoggedIn
 * error and the Forbidden message when the context has neither a current nor a remembered user
 * profile. Otherwise it passes the call to the next handler.
 */
namespace Jalnotec.JobQuote.Services.Handlers.GetJobQuoteCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Core.Context;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetJobQuoteCollectionParameter, GetJobQuoteCollectionResult>
    {
        public override int Order => 500;
        public override GetJobQuoteCollectionResult Execute(IUnitOfWork unitOfWork, GetJobQuoteCollectionParameter parameter, GetJobQuoteCollectionResult result)
        {
            // A remembered profile counts as logged in, so only a request with neither profile is
            // stopped. The error result is returned without calling the next handler.
            if ((SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto) == null)
            {
                return this.CreateErrorServiceResult<GetJobQuoteCollectionResult>(result, SubCode.NotLoggedIn, MessageProvider.Current.Forbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
