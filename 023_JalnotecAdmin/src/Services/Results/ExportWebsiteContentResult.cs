/*
 * Result of ExportContent, holding the exported content as one string.
 */
namespace Jalnotec.Admin.Services.Results
{
    public class ExportWebsiteContentResult
    {
        public string SerializedContent { get; set; }
    }
}
