/*
 * Holds account credentials, set only through the constructor; ObjectHelper sends them as USER,
 * VENDOR, PARTNER and PWD pairs, with the password key taken from its DisplayName.
 */
using System.ComponentModel;

namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class UserInfo : IBaseAuthorizedDotNetObject
    {
        public UserInfo(string user, string vendor, string partner, string password)
        {
            User = user;
            Vendor = vendor;
            Partner = partner;
            Password = password;
        }

        public string User { get; }
        public string Vendor { get; }
        public string Partner { get; }

        [DisplayName("PWD")]
        public string Password { get; }
    }
}
