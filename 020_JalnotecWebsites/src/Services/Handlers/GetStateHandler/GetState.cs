/*
 * Resolves a single state by id inside a handler chain. It asks the website service for the state
 * collection filtered by the parameter's StateId. A failed lookup, or any count other than one,
 * becomes an error result; otherwise the one matching state goes on to the next handler.
 */
namespace Jalnotec.Websites.Services.Handlers.GetStateHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetState")]
    public sealed class GetState : HandlerBase<GetStateParameter, GetStateResult>
    {
        private readonly IWebsiteService websiteService;

        public GetState(IWebsiteService websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order => 500;

        public override GetStateResult Execute(IUnitOfWork unitOfWork, GetStateParameter parameter, GetStateResult result)
        {
            var stateCollection =
                this.websiteService.GetStateCollection(new GetStateCollectionParameter { StateId = parameter.StateId });
            // A failure from the collection call is passed through with its own sub-code and
            // message, and the chain stops here without calling the next handler.
            if (stateCollection.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, stateCollection.SubCode, stateCollection.Message);
            }

            // Zero matches and more than one match both end as NotFound.
            if (stateCollection.GetStateResults.Count != 1)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "State"));
            }

            // The incoming result object is replaced rather than filled, so anything earlier
            // handlers set on it does not reach the next handler.
            result = stateCollection.GetStateResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
