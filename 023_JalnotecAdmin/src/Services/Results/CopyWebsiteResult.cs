/*
 * Result of Copy, holding the Website entity the copy returns.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services.Results
{
    public class CopyWebsiteResult
    {
        public Website Website { get; set; }
    }
}
