/*
 * Service result holding the user payment profile entity after a card is added.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddAccountPaymentProfileResult : ResultBase
    {
        public UserPaymentProfile UserPaymentProfile { get; set; }
    }
}
