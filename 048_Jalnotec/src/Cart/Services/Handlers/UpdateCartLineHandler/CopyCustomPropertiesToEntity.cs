/*
 * Guards and copies the caller's custom properties for a cart-line update. An update carrying a
 * key equal to "Configuration" in any letter case is refused with CartInvalidProperty, and the
 * chain stops there. Otherwise the remaining properties are copied onto the cart line entity and
 * the next handler runs.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.WebFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartLineHandler
{
    [DependencyName("CopyCustomPropertiesToEntity")]
    public sealed class CopyCustomPropertiesToEntity : HandlerBase<UpdateCartLineParameter, UpdateCartLineResult>
    {
        public override int Order => 700;

        public override UpdateCartLineResult Execute(IUnitOfWork unitOfWork, UpdateCartLineParameter parameter, UpdateCartLineResult result)
        {
            if (parameter.Properties.Any(o => o.Key.EqualsIgnoreCase("Configuration")))
                return this.CreateErrorServiceResult<UpdateCartLineResult>(result, SubCode.CartInvalidProperty, string.Format(MessageProvider.Current.Cart_InvalidPropertyName, "Configuration"));

            // The target entity is the cart line that GetCartLine (Order 500) stored in
            // result.GetCartLineResult, so that handler must have run before this one.
            HandlerBase.CopyCustomPropertiesToEntity(parameter, result.GetCartLineResult.CartLine, new List<string>
            {
                "Configuration"
            });

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
