/*
 * Adjusts the cart result for a shopper inside a punch-out session, as step 3000 of the get-cart
 * handler chain. Without a session the result goes to the next handler untouched. With one, the
 * continue-shopping link is hidden in purchase-requisition mode, quoting and line notes are turned
 * off, the result is marked IsPunchout = "true", and order changes stay allowed only if both
 * earlier handlers and the session utilities permit them.
 */
using System;
using Jalnotec.Cart.Services.Handlers.GetCartHandler;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.GetCartHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;
        /// <summary>
        /// Lazy defers resolving the session utilities until a punch-out session has been found.
        /// </summary>
        private readonly Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities;

        public GetPunchoutSettings(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.punchOutSessionUtilities = punchOutSessionUtilities;
        }

        public override int Order => 3000;
        
        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            var punchOutSession = this.currentPunchOutSessionProvider.GetCurrentPunchOutSession();
            if (punchOutSession == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The mode is held as text and compared with the enum member's name.
            if (punchOutSession.PunchOutSessionMode == PunchOutSessionMode.PurchaseRequisition.ToString())
            {
                result.DisplayContinueShoppingLink = false;
            }

            result.CanModifyOrder = result.CanModifyOrder && this.punchOutSessionUtilities.Value.CanModifyOrder(punchOutSession);
            result.CanRequestQuote = false;
            result.ShowLineNotes = false;
            result.Properties["IsPunchout"] = "true";

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
