/*
 * Result of Import, holding the Website entity the import returns.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services.Results
{
    public class ImportWebsiteResult
    {
        public Website Website { get; set; }
    }
}
