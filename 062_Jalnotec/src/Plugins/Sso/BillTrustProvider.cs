// Plain stand-in for the billing provider's single sign-on (a billing service, not rebuilt here): it gives
// no sign-on address, so a page that the setting "Enable Billtrust SSO for Invoice History" sends there gets
// an empty link. Nothing else in the program implements IBillTrustProvider, which the dashboard's panel list
// and the invoices page take.
using Jalnotec.Core.Plugins.Sso;

namespace Jalnotec.Plugins.Sso
{
    public class BillTrustProvider : IBillTrustProvider
    {
        public string GetBillTrustInvoiceUrl()
        {
            return string.Empty;
        }
    }
}
