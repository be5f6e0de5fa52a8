/*
 * Filled by whichever handler PunchOutService.SetupRequest runs; SetupRequestMapper forwards only
 * Xml, and it sets Uri itself to the site root.
 */
namespace Jalnotec.PunchOut.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class SetupRequestResult : ResultBase
    {
        public PunchOutSetupRequest PunchOutSetupRequest { get; set; }

        public PunchOutSession PunchOutSession { get; set; }

        public CustomerOrder CustomerOrder { get; set; }

        public string Xml { get; set; }
    }
}
