/*
 * Loads one state by id for the current website and returns a not-found error when it is missing,
 * inactive or not linked to the site.
 */
namespace Jalnotec.Websites.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetStateHandler")]
    public class GetStateHandler : HandlerBase<GetStateParameter, GetStateResult>
    {
        public override int Order => 500;

        public override GetStateResult Execute(IUnitOfWork unitOfWork, GetStateParameter parameter, GetStateResult result)
        {
            var websiteId = SiteContext.Current.WebsiteDto.Id;

            // SingleOrDefault throws rather than returning null if more than one row matches, so
            // the id must identify at most one state.
            var state = unitOfWork.GetRepository<State>().GetTable().SingleOrDefault(o => o.Id == parameter.StateId && o.IsActive && o.Websites.Any(p => p.Id == websiteId));
            if (state == null)
            {
                // The error return skips NextHandler and leaves result.State unset.
                return CreateErrorServiceResult(result, SubCode.NotFoundError, string.Format(MessageProvider.Current.Not_Found, "State"));
            }

            result.State = state;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
