/*
 * Response body carrying the cXML returned for a profile transaction request.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    public class ProfileTransactionRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
