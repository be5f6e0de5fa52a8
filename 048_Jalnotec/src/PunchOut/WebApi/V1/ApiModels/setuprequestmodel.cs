/*
 * Response body carrying the cXML returned for a punchout setup request.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    public class SetupRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
