/*
 * Fields common to Paystand replies; the gateway counts a non-blank Message or any Error as a
 * failure.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Paystand.Dto
{
    public class BaseModel
    {

        public string Id { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public Error Error { get; set; }
    }
}
