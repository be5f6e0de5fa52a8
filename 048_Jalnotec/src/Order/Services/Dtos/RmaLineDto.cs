/*
 * One RMA line request: the line, the requested quantity and a reason code.
 */
using System.Web;

namespace Jalnotec.Order.Services.Dtos
{
    public class RmaLineDto
    {
        public decimal Line { get; set; }

        public int RmaQtyRequested { get; set; }

        public string RmaReasonCode { get; set; }

    }
}
