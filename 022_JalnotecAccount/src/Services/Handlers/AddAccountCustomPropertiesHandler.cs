/*
 * Copies custom properties from the add-account parameter onto result.UserProfile, then passes
 * parameter and result on to the next handler. It needs UserProfile already set, as
 * AddAccountHandler (Order 500) does before calling on; this handler's Order is 999999.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Account.Services.Handlers
{
    [DependencyName("AddAccountCustomPropertiesHandler")]
    public class AddAccountCustomPropertiesHandler : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        public override int Order
        {
            get { return 999999; }
        }

        public override AddAccountResult Execute(Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.UserProfile, null);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
