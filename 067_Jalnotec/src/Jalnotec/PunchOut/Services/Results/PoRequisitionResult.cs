/*
 * Holds the session and the Html text that PoRequisitionMapper copies into its model.
 */
namespace Jalnotec.PunchOut.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class PoRequisitionResult : ResultBase
    {
        public PunchOutSession PunchOutSession { get; set; }

        public string Html { get; set; }
    }
}
