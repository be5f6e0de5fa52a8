/*
 * Service result holding one user payment profile entity.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class GetAccountPaymentProfileResult : ResultBase
    {
        public UserPaymentProfile UserPaymentProfile { get; set; }
    }
}
