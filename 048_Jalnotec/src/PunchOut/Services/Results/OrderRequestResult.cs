/*
 * Outcome of OrderRequest: the request and session entities plus ErrorMessage and Xml strings.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Results
{
    public class OrderRequestResult : ResultBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public PunchOutSession PunchOutSession { get; set; }

        public string ErrorMessage { get; set; }

        public string Xml { get; set; }
    }
}
