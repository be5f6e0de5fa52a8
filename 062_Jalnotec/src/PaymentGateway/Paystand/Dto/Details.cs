/*
 * Error detail from Paystand; when it is present, the gateway reports its Description and
 * Explanation joined by a space.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class Details
    {
        public string Code { get; set; }


        public string DetailCode { get; set; }


        public string Description { get; set; }


        public string Parameter { get; set; }


        public string Explanation { get; set; }

    }
}
