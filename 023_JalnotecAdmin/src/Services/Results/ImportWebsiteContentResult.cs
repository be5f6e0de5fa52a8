/*
 * Result of ImportContent; it holds no data.
 */
namespace Jalnotec.Admin.Services.Results
{
    public class ImportWebsiteContentResult
    {
    }
}
