/*
 * Clears CanAddToCart on the product settings result when a punch-out session exists and the
 * session utilities say its order cannot be modified. No session, or a modifiable one, leaves the
 * flag as earlier handlers set it, and the chain continues to the next handler in every case.
 */
using System;
using Jalnotec.Catalog.Services.Handlers.GetProductSettingsHandler;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.GetProductSettingsHandler
{
    [DependencyName("GetPunchoutSettings")]
    public sealed class GetPunchoutSettings : HandlerBase<GetSettingsParameter, GetProductSettingsResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;
        /// <summary>
        /// Lazy so the utilities are resolved only once a session has been found.
        /// </summary>
        private readonly Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities;

        public GetPunchoutSettings(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider,
            Lazy<IPunchOutSessionUtilities> punchOutSessionUtilities)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
            this.punchOutSessionUtilities = punchOutSessionUtilities;
        }

        public override int Order => 1000;

        public override GetProductSettingsResult Execute(IUnitOfWork unitOfWork, GetSettingsParameter parameter, GetProductSettingsResult result)
        {
            var punchOutSession = this.currentPunchOutSessionProvider.GetCurrentPunchOutSession();
            if (punchOutSession == null)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only a false answer changes the result; a true answer does not turn CanAddToCart
            // back on.
            if (!this.punchOutSessionUtilities.Value.CanModifyOrder(punchOutSession))
            {
                result.CanAddToCart = false;
            }


            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
