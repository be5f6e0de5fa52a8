/*
 * Declares a license manager with one Check method taking a module string, and a LicenseStatus
 * enum with four values.
 */
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Licensing;
using Jalnotec.Core.LicensingService;

namespace Jalnotec.Core.Licensing
{
    public interface ILicenseManager
    {
        void Check(string module);

    }

    public enum LicenseStatus
    {
        Permanent,
        Temporary,
        Pending,
        Presumed
    }
}
