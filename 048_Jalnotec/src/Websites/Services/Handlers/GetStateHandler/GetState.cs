/*
 * Looks up one state by id by calling the state collection service with only StateId set. Single
 * lookups therefore follow the same active-state and current-website rules as the collection. A
 * failure from that call is passed back with its own sub-code and message.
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
        /// <summary>
        /// Set once in the constructor and used only to call GetStateCollection.
        /// </summary>
        private IWebsiteService websiteService;

        public GetState(IWebsiteService websiteService)
        {
            this.websiteService = websiteService;
        }

        public override int Order
        {
            get { return 500; }
        }

        public override GetStateResult Execute(IUnitOfWork unitOfWork, GetStateParameter parameter, GetStateResult result)
        {
            var getStateCollectionResult = this.websiteService.GetStateCollection(new GetStateCollectionParameter { StateId = parameter.StateId });
            if (getStateCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetStateResult>(result, getStateCollectionResult.SubCode, getStateCollectionResult.Message);
            }

            // Zero matches or more than one both give a not-found error. A state that exists but
            // is inactive or not on the current website counts as zero.
            if (getStateCollectionResult.GetStateResults.Count != 1)
            {
                return this.CreateErrorServiceResult<GetStateResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "State"));
            }

            // The incoming result object is replaced by the one CreateGetStateResults built, and
            // that object is what the next handler receives.
            result = getStateCollectionResult.GetStateResults.First();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
