/*
 * Turns off line notes in the cart settings when a punchout session is active, then always hands
 * the result to the next handler; it never returns an error.
 */
using Jalnotec.Cart.Services.Handlers;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetCartSettingsPunchoutHandler")]
    public class GetCartSettingsPunchoutHandler : HandlerBase<GetSettingsParameter, GetCartSettingsResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public GetCartSettingsPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Order 900, the same as the wish-list settings handler.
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
        public override GetCartSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetCartSettingsResult result)
        {
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Only lowered here; outside a punchout session ShowLineNotes keeps whatever value
                // the result already carries.
                result.ShowLineNotes = false;
            }

            // Runs in both cases, so later handlers still see the request along with the adjusted
            // flag.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
