/*
 * Rejects bill-to requests with a malformed non-blank phone or email, and requires an email unless
 * the bill-to is a guest.
 */
using Jalnotec.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.AddBillToHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddBillToParameter, AddBillToResult>
    {
        public override int Order => 500;

        public override AddBillToResult Execute(IUnitOfWork unitOfWork, AddBillToParameter parameter, AddBillToResult result)
        {
            // A null or blank phone skips the format check, so only a non-blank value has to match
            // the phone pattern.
            if (!(parameter.Phone?.IsBlank() ?? true) && !RegularExpressionLibrary.IsValidPhone(parameter.Phone))
            {
                return CreateErrorServiceResult(result, SubCode.InvalidPhoneNumber, MessageProvider.Current.AddressInfo_Phone_Validation);
            }

            if (!(parameter.Email?.IsBlank() ?? true) && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return CreateErrorServiceResult(result, SubCode.Invalid, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            // The format checks run first so that a guest's supplied phone or email is still
            // validated, and guests then skip the email requirement below.
            if (parameter.IsGuest)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Non-guests must supply an email, and a null, empty or whitespace-only value fails
            // here with Customer_EmailRequired.
            if (parameter.Email?.IsBlank() ?? true)
            {
                return CreateErrorServiceResult(result, SubCode.Invalid, MessageProvider.Current.Customer_EmailRequired);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
