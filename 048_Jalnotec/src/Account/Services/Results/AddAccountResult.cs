/*
 * Service result of adding an account: the new user profile, its account view, the bill-to and
 * ship-to customers, a password string and a user-administration flag.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class AddAccountResult : ResultBase
    {
        public UserProfile UserProfile { get; set; }

        public GetAccountResult GetAccountResult { get; set; }

        public Customer BillTo { get; set; }

        public Customer ShipTo { get; set; }

        public string Password { get; set; }

        public bool IsUserAdministration { get; set; }
    }
}
