/*
 * Rejects a bill-to update whose phone or email is present but malformed, before the record is
 * loaded or changed. Values that IsBlank reports as blank skip the checks, so a request may clear
 * either field. The phone is checked first, so when both are bad only the phone error comes back.
 */
namespace Jalnotec.Customers.Services.Handlers.UpdateBillToHandler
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
    public sealed class ValidateContext : HandlerBase<UpdateBillToParameter, UpdateBillToResult>
    {
        public override int Order
        {
            // 500 is the lowest Order of these bill-to handlers, below GetBillTo's 600, so bad
            // input is refused before any lookup.
            get { return 500; }
        }

        public override UpdateBillToResult Execute(IUnitOfWork unitOfWork, UpdateBillToParameter parameter, UpdateBillToResult result)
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
