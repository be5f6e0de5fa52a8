/*
 * Pairs an HTTP response message with its body text in two public fields.
 */
using System.Net.Http;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class RestResponse
    {
        public HttpResponseMessage Response;

        public string ResponseString;
    }
}
