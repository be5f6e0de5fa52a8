/*
 * Rejects ship-to requests whose non-blank phone or email fails the format check. Unlike the
 * bill-to version, an email is never required here, and AddShipTo falls back to the bill-to's
 * email when the request gives none.
 */
using Jalnotec.Common;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;

namespace Jalnotec.Customers.Services.Handlers.AddShipToHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<AddShipToParameter, AddShipToResult>
    {
        public override int Order => 500;

        public override AddShipToResult Execute(IUnitOfWork unitOfWork, AddShipToParameter parameter, AddShipToResult result)
        {
            // Null or whitespace-only values skip the check, because the null-conditional yields
            // null for a null value and ?? true then treats it as blank.
            if (!(parameter.Phone?.IsBlank() ?? true) && !RegularExpressionLibrary.IsValidPhone(parameter.Phone))
            {
                return CreateErrorServiceResult(result, SubCode.InvalidPhoneNumber, MessageProvider.Current.AddressInfo_Phone_Validation);
            }

            if (!(parameter.Email?.IsBlank() ?? true) && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return CreateErrorServiceResult(result, SubCode.Invalid, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
