/*
 * Returns the X.509 certificate from CertificateHelper.GetCertificate, unchanged, through a static
 * Get call.
 */
using System.Security.Cryptography.X509Certificates;
using Jalnotec.Common.Helpers;

namespace Jalnotec.IdentityServer
{
    public static class Certificate
    {
        public static X509Certificate2 Get()
        {
            return CertificateHelper.GetCertificate();
        }
    }
}
