/*
 * Posts the submitted cart's tax through the tax engine and then continues to the next handler.
 * Other statuses pass straight through. A failure while posting is logged and does not stop
 * submission.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitPostThirdPartyTaxHandler")]
    public class UpdateCartSubmitPostThirdPartyTaxHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<ITaxEngine> TaxEngine;

        /// <summary>
        /// Order is 1350, between the credit card handler (1300) and the order history handler
        /// (1500).
        /// </summary>
        public override int Order => 1350;

        public UpdateCartSubmitPostThirdPartyTaxHandler(Lazy<ITaxEngine> taxEngine)
        {
            TaxEngine = taxEngine;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.GetCartResult.Cart;
            // Any exception from PostTax is caught and logged with its message, so the later
            // handlers still run.
            try
            {
                TaxEngine.Value.PostTax(customerOrder);
            }
            catch (Exception ex)
            {
                LogHelper.For(this).Error(ex.Message, ex, "UpdateCartSubmitPostThirdPartyTaxHandler");
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
