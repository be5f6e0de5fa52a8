/*
 * Response body carrying the HTML page returned for a requisition request.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    public class PoRequisitionModel : BaseModel
    {
        public string Html { get; set; }
    }
}
