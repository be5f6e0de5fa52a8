/*
 * Pairs an HTTP response message with its body already read as a string.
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
