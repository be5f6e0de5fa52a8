/*
 * Holds the URL that the controller turns into a redirect for session requests.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    public class SessionRequestModel : BaseModel
    {
        public string RedirectUrl { get; set; }
    }
}
