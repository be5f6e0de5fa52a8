/*
 * Declares six website operations: adding default address fields, copying, and exporting or
 * importing either a whole website or only its content. Each operation takes its own parameter
 * object and returns its own result object.
 */
using Jalnotec.Admin.Services.Parameters;
using Jalnotec.Admin.Services.Results;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Services
{
    public interface IWebsiteService : IDependency
    {
        AddDefaultAddressFieldsToWebsiteResult AddDefaultAddressFieldsToWebsite(AddDefaultAddressFieldsToWebsiteParameter parameter);

        CopyWebsiteResult Copy(CopyWebsiteParameter parameter);

        ExportWebsiteResult Export(ExportWebsiteParameter parameter);

        ExportWebsiteContentResult ExportContent(ExportWebsiteContentParameter parameter);

        ImportWebsiteResult Import(ImportWebsiteParameter parameter);

        ImportWebsiteContentResult ImportContent(ImportWebsiteContentParameter parameter);
    }
}
