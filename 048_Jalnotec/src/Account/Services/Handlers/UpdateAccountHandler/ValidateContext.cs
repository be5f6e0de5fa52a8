/*
 * Rejects an update whose e-mail address is given but fails RegularExpressionLibrary.IsValidEmail,
 * returning NotValid with the e-mail validation message.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // A blank Email is not format-checked at all. ValidateEmail then treats only a null
            // Email as keeping the stored address.
            if (!parameter.Email.IsBlank() && !RegularExpressionLibrary.IsValidEmail(parameter.Email))
            {
                return this.CreateErrorServiceResult(result, SubCode.NotValid, MessageProvider.Current.UpdateAccountInfo_EmailAddress_ValidEmail);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
