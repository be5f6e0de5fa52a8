/*
 * Stops wish-list editing during a punchout session by clearing AllowEditingOfWishLists on the
 * settings result, then always passes the result to the next handler. Outside a session nothing is
 * changed.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.WishLists.Services.Handlers;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetWishListSettingsPunchoutHandler")]
    public class GetWishListSettingsPunchoutHandler : HandlerBase<GetSettingsParameter, GetWishListSettingsResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public GetWishListSettingsPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Order 900, the same as the cart settings handler, rather than the 800 used by the
        /// blocking handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        #endregion

        #region Methods
        public override GetWishListSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetWishListSettingsResult result)
        {
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Only lowered, never raised: a result that already disallows editing stays that
                // way with or without punchout.
                result.AllowEditingOfWishLists = false;
            }

            // There is no error path here, so the chain always continues.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
