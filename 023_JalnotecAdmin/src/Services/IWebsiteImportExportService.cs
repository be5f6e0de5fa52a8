/*
 * Exports a website to a string and imports one back as a Website entity, each operation driven by
 * its own parameter object.
 */
using Jalnotec.Admin.Services.Parameters;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IWebsiteImportExportService : IDependency
    {
        string Export(ExportWebsiteParameter parameter);

        Website Import(ImportWebsiteParameter parameter);
    }
}
