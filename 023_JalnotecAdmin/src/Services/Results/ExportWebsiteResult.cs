/*
 * Result of Export, holding the whole website serialized as a string.
 */
namespace Jalnotec.Admin.Services.Results
{
    public class ExportWebsiteResult
    {
        public string SerializedWebsite { get; set; }
    }
}
