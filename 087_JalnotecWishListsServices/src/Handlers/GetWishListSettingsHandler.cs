/*
 * Fills the wish list settings result from the injected settings object and then hands it to the
 * next handler. Multiple lists and per-customer lists follow the settings, while editing is always
 * reported as allowed.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.SystemSettings;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers
{
    [DependencyName("GetWishListSettingsHandler")]
    public class GetWishListSettingsHandler : HandlerBase<GetSettingsParameter, GetWishListSettingsResult>
    {
        protected readonly WishlistsSettings WishlistsSettings;

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public GetWishListSettingsHandler(WishlistsSettings wishlistsSettings)
        {
            WishlistsSettings = wishlistsSettings;
        }

        public override GetWishListSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWishListSettingsResult result)
        {
            result.AllowWishListsByCustomer = WishlistsSettings.ByCustomer;
            // Editing has no setting behind it here; it is set to true on every call.
            result.AllowEditingOfWishLists = true;
            result.AllowMultipleWishLists = WishlistsSettings.AllowMultiple;

            // Later handlers in the chain see these values and may change them.
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
