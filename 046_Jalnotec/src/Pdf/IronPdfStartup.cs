/*
 * Startup task that installs a new PdfGenerator as the shared generator in PdfGeneratorHelper.
 */
using System.Web.Http;
using IronPdf;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Common.Helpers;
using Jalnotec.Pdf;
using Owin;

namespace Jalnotec.Pdf
{
    [BootStrapperOrder(50)]
    public class IronPdfStartup : IStartupTask, IMultiInstanceDependency
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            // Each run replaces whatever generator was installed before.
            PdfGeneratorHelper.PdfGenerator = new PdfGenerator();
        }
    }
}
