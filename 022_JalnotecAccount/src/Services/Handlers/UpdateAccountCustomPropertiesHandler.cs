/*
 * Copies custom properties from the update parameter onto the user profile that an earlier handler
 * loaded into result.GetAccountResult. Its Order of 999999 is far above the 500 that
 * UpdateAccountHandler uses.
 */
namespace Jalnotec.Account.Services.Handlers
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateAccountCustomPropertiesHandler")]
    public class UpdateAccountCustomPropertiesHandler : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        public override int Order
        {
            get
            {
                return 999999;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.GetAccountResult.UserProfile, null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
