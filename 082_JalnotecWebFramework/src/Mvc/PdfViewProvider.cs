/*
 * Supplies the template text for a named PDF view and is registered as a singleton dependency.
 * Razor-type websites first look for an extension file. Otherwise, or when that file is missing,
 * the partial view stored as PdfViews-{name} is used.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.IO;
    using System.Web.Hosting;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Templating;

    public class PdfViewProvider : IPdfViewProvider, ISingletonLifetime, IDependency
    {
        private IPartialViewLocator partialViewLocator;

        public PdfViewProvider(IPartialViewLocator partialViewLocator)
        {
            this.partialViewLocator = partialViewLocator;
        }

        public string GetView(string name)
        {
            // Example: the name Invoice on a Razor site reads
            // /Extensions/Views/Pdfs/Invoice.cshtml if it exists, and otherwise falls back to
            // PdfViews-Invoice.
            if (SiteContext.Current.WebsiteDto.CmsType == CmsType.Razor.ToString())
            {
                var razorsPath = $"/Extensions/Views/Pdfs/{name}.cshtml";
                if (HostingEnvironment.VirtualPathProvider.FileExists(razorsPath))
                {
                    using (var streamReader = new StreamReader(HostingEnvironment.VirtualPathProvider.GetFile(razorsPath).Open()))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }

            return this.partialViewLocator.GetPartialView($"PdfViews-{name}");
        }
    }
}
