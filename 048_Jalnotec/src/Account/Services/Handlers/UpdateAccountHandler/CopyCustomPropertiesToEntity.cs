/*
 * Copies custom properties from the update parameter onto the user profile held in
 * result.GetAccountResult, then hands control to the next handler. It relies on an earlier
 * handler, such as GetAccount, having filled that result.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        public override int Order
        {
            get
            {
                return 1300;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // The profile passed is the object held in the result, so any values copied onto it
            // are seen by later handlers that read the same profile.
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.GetAccountResult.UserProfile, null);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
