/*
 * Outcome of PoRequisition: the PunchOutSession and an Html string.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Results
{
    public class PoRequisitionResult : ResultBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public string Html { get; set; }
    }
}
