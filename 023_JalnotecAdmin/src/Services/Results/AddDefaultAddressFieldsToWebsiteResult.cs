/*
 * Result of AddDefaultAddressFieldsToWebsite; it holds no data.
 */
namespace Jalnotec.Admin.Services.Results
{
    public class AddDefaultAddressFieldsToWebsiteResult
    {
    }
}
