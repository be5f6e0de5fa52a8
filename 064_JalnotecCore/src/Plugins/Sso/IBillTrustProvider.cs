/*
 * Declares a provider returning a BillTrust invoice URL string without arguments.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Sso
{
    public interface IBillTrustProvider : IDependency, IExtension
    {
        string GetBillTrustInvoiceUrl();
    }
}
