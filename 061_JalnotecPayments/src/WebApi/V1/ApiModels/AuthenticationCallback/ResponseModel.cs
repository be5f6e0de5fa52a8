/*
 * Holds a single gateway recommendation string, null unless assigned.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AuthenticationCallback
{
    public class ResponseModel
    {
        public string GatewayRecommendation { get; set; }
    }
}
