/*
 * Service result holding the user payment profile entity after an update.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class UpdateAccountPaymentProfileResult : ResultBase
    {
        public UserPaymentProfile UserPaymentProfile { get; set; }
    }
}
