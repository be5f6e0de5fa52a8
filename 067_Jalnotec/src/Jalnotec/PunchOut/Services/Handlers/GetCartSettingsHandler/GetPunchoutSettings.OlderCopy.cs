/*
 * Hides line notes in the cart settings result whenever a punch-out session exists, and leaves the
 * result as it is otherwise. In both cases it then calls the next handler with the same result
 * object, at order 1000 in the chain, so a later handler can still change ShowLineNotes.
 */
using Jalnotec.Cart.Services.Handlers.GetCartSettingsHandler;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.GetCartSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetCartSettingsResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public override int Order => 1000;

        public GetPunchoutSettings(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override GetCartSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            if (!this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.ShowLineNotes = false;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
