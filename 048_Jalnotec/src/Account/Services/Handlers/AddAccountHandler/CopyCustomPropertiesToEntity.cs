/*
 * Copies custom properties from the add-account parameter onto result.UserProfile through the
 * shared HandlerBase helper, passing null as its third argument, then hands on to the next
 * handler. Unlike its neighbours, it runs for administrators and self-registration alike.
 */
namespace Jalnotec.Account.Services.Handlers.AddAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        public override int Order => 1600;

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.UserProfile, null);
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
