/*
 * Adjusts the cart result for punchout shoppers before the rest of the chain runs. Execute reads
 * the current punchout session once, and with none it forwards the result untouched. Otherwise it
 * hides the continue-shopping link for transfer-mode sessions, turns off quote requests and line
 * notes, narrows the modify-order flag through the session utilities and tags the result as
 * punchout.
 */
using Jalnotec.Cart.Services.Handlers;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetCartPunchoutHandler")]
    public class GetCartPunchoutHandler : HandlerBase<GetCartParameter, GetCartResult>
    {
        #region Dependencies

        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        protected readonly IPunchOutSessionUtilities PunchOutSessionUtilities;

        #endregion

        #region Constructors
        public GetCartPunchoutHandler(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            IPunchOutSessionUtilities punchOutSessionUtilities)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.PunchOutSessionUtilities = punchOutSessionUtilities;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Order 1200, which is higher than the 800 and 900 returned by the other punchout handlers
        /// here.
        /// </summary>
        public override int Order { get { return 1200; } }

        #endregion

        #region Methods

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var punchOutSession = this.CurrentPunchOutSessionProvider.GetCurrentPunchOutSession();

            if (punchOutSession != null)
            {
                // The mode is stored as text and compared with the enum name using ordinal,
                // case-sensitive string equality, so only the exact text of TransferSession
                // matches.
                if (punchOutSession.PunchOutSessionMode == Data.Entities.PunchOutSessionMode.TransferSession.ToString())
                {
                    result.DisplayContinueShoppingLink = false;
                }
            }

            if (punchOutSession == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.CanRequestQuote = false; // punchout does not allow the user to Request A Quote for the cart yet
            // ANDed with the existing value, so punchout can only turn modify-order off: true
            // stays true only if the utilities allow it, and false stays false.
            result.CanModifyOrder = result.CanModifyOrder && this.PunchOutSessionUtilities.CanModifyOrder(punchOutSession);
            result.ShowLineNotes = false;
            result.Properties["IsPunchout"] = "true";

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
