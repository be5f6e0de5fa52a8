/*
 * Carries the order request, session, error message and Xml; OrderRequestMapper reads only Xml.
 */
namespace Jalnotec.PunchOut.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    public class OrderRequestResult : ResultBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public PunchOutSession PunchOutSession { get; set; }

        public string ErrorMessage { get; set; }

        public string Xml { get; set; }
    }
}
