/*
 * Turns off wish list editing in the settings result while a punch-out session exists, leaving
 * other settings and non-punch-out requests unchanged, then hands the result to the next handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WishLists.Services.Handlers.GetWishListSettingsHandler;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.Punchout.Services.Handlers.GetWishListSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetWishListSettingsResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public override int Order => 1000;

        public GetPunchoutSettings(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override GetWishListSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWishListSettingsResult result)
        {
            if (!this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Set before the next handler runs, so a later handler in the chain could still
            // override it.
            result.AllowEditingOfWishLists = false;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
