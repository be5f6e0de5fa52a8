/*
 * Input for AddDefaultAddressFieldsToWebsite, holding the target Website entity.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services.Parameters
{
    public class AddDefaultAddressFieldsToWebsiteParameter
    {
        public Website Website { get; set; }
    }
}
