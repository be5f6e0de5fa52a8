/*
 * Runs at application startup to install a PdfGenerator into PdfGeneratorHelper and then apply the
 * IronPdf license key.
 */
using System.Web.Http;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.IronPdf;
using Owin;
using IronPdf;

namespace Jalnotec.IronPdf
{
    using Common.Logging;

    [BootStrapperOrder(50)]
    public class IronPdfStartup : IStartupTask, IMultiInstanceDependency
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            PdfGeneratorHelper.PdfGenerator = new PdfGenerator();

            // A license failure is only logged as a warning, so startup goes on and the installed
            // generator stays in place.
            try
            {
                PdfGenerator.SetLicenseKey();
            }
            catch (System.Exception ex)
            {
                LogHelper.For(typeof(IronPdfStartup)).Warn("Failed to set IronPdf license key with exception", ex);
            }
        }
    }
}
