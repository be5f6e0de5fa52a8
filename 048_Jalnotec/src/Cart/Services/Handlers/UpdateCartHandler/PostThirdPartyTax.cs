/*
 * When a cart update sets the status to Submitted, posts the cart's tax through the tax engine and
 * then hands control to the next handler; any other status passes straight through. A failure
 * while posting is logged and swallowed, so the rest of the chain still runs.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Tax;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("PostThirdPartyTax")]
    public sealed class PostThirdPartyTax : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        /// <summary>
        /// Lazy, so the tax engine is only created on first use, which happens only for submitted
        /// carts.
        /// </summary>
        private readonly Lazy<ITaxEngine> taxEngine;

        public PostThirdPartyTax(Lazy<ITaxEngine> taxEngine)
        {
            this.taxEngine = taxEngine;
        }

        public override int Order => 2900;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!string.Equals(parameter.Status, "Submitted", System.StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            try
            {
                this.taxEngine.Value.PostTax(result.GetCartResult.Cart);
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error(exception.Message, exception, nameof(PostThirdPartyTax));
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
