/*
 * Response body carrying the cXML text returned for an order request.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    public class OrderRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
