/*
 * Declares website content export, which returns a string, and content import; both are driven by
 * parameter objects and marked with IDependency.
 */
namespace Jalnotec.Spire.Services
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Spire.Services.Parameters;

    public interface IContentImportExportService : IDependency
    {
        string ExportContent(ExportWebsiteContentParameter parameter);

        void ImportContent(ImportWebsiteContentParameter parameter);
    }
}
