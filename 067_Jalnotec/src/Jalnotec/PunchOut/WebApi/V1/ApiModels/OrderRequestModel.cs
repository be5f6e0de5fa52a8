/*
 * Response body for an order request; OrderRequestMapper fills Xml and Uri.
 */
namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class OrderRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
