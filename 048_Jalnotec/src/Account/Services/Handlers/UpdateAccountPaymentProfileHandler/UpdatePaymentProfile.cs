/*
 * Merges the request into the payment profile loaded by GetPaymentProfile. Each non-null parameter
 * value replaces the stored one, and each null keeps it. When the request explicitly sets
 * IsDefault to true, every other payment profile of the same user profile is set to not default,
 * leaving this one as the user's only default.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountPaymentProfileHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("UpdatePaymentProfile")]
    public sealed class UpdatePaymentProfile : HandlerBase<UpdateAccountPaymentProfileParameter, UpdateAccountPaymentProfileResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override UpdateAccountPaymentProfileResult Execute(IUnitOfWork unitOfWork, UpdateAccountPaymentProfileParameter parameter, UpdateAccountPaymentProfileResult result)
        {
            // Read without a null check, so GetPaymentProfile must have set it.
            UserPaymentProfile paymentProfile = result.UserPaymentProfile;

            // The ?? operator treats only null as absent, so an empty string still overwrites the
            // stored value. Example: an Address2 of "" clears Address2.
            paymentProfile.Description = parameter.Description ?? paymentProfile.Description;
            paymentProfile.ExpirationDate = parameter.ExpirationDate ?? paymentProfile.ExpirationDate;
            paymentProfile.CardHolderName = parameter.CardHolderName ?? paymentProfile.CardHolderName;
            paymentProfile.Address1 = parameter.Address1 ?? paymentProfile.Address1;
            paymentProfile.Address2 = parameter.Address2 ?? paymentProfile.Address2;
            paymentProfile.Address3 = parameter.Address3 ?? paymentProfile.Address3;
            paymentProfile.Address4 = parameter.Address4 ?? paymentProfile.Address4;
            paymentProfile.City = parameter.City ?? paymentProfile.City;
            paymentProfile.State = parameter.State ?? paymentProfile.State;
            paymentProfile.PostalCode = parameter.PostalCode ?? paymentProfile.PostalCode;
            paymentProfile.Country = parameter.Country ?? paymentProfile.Country;
            // IsDefault false can unset this profile's flag, but the other profiles are left
            // untouched, so the user may end up with no default.
            paymentProfile.IsDefault = parameter.IsDefault ?? paymentProfile.IsDefault;

            // == true is used because IsDefault is nullable; null and false both skip the reset.
            if (parameter.IsDefault == true)
            {
                // Changes the flag on the queried entities in place through Each; this handler
                // saves nothing itself.
                unitOfWork.GetRepository<UserPaymentProfile>().GetTable()
                    .Where(o => o.UserProfileId == paymentProfile.UserProfileId && o.Id != paymentProfile.Id)
                    .Each(o => { o.IsDefault = false; });
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
