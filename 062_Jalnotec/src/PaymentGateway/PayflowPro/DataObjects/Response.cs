/*
 * Gateway reply that ObjectHelper.ConvertToObject fills from the RESULT, PNREF, RESPMSG and
 * AUTHCODE keys; a Result of zero means success.
 */
namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class Response : IBaseAuthorizedDotNetObject
    {
        public int Result { get; set; }
        public string PnRef { get; set; }
        public string RespMsg { get; set; }
        public string AuthCode { get; set; }
    }
}
