/*
 * Refuses a ship-to update carrying a malformed phone or email, before the ship-to is looked up.
 * Values that IsBlank reports as blank are not checked, so either field can be cleared. The phone
 * is tested before the email, so when both fail only the phone error is returned.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateShipToHandler
{
    using Jalnotec.Common;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        public override int Order
        {
            // Lowest Order of these ship-to handlers, below GetShipTo's 600, so bad input is
            // refused before any lookup.
            get { return 500; }
        }

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            if (!parameter.Phone.IsBlank() && !RegularExpressionLibrary.IsValidPhone(parameter.Phone))
            {
                return this.CreateErrorServiceResult(result, SubCode.PhoneWarning, MessageProvider.Current.AddressInfo_Phone_Validation);
            }

            if (!parameter.Email.IsBlank() && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return this.CreateErrorServiceResult(result, SubCode.UpdateAccountInfoEmailValidationError, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
