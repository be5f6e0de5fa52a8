/*
 * Outcome of SetupRequest: the PunchOutSetupRequest, PunchOutSession and CustomerOrder entities
 * plus an Xml string.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Results
{
    public class SetupRequestResult : ResultBase
    {
        public PunchOutSetupRequest PunchOutSetupRequest { get; set; }

        public PunchOutSession PunchOutSession { get; set; }

        public CustomerOrder CustomerOrder { get; set; }

        public string Xml { get; set; }
    }
}
