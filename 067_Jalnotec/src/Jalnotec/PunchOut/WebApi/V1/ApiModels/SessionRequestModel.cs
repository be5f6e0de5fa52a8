/*
 * Response body carrying the redirect URL produced by a session request.
 */
namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class SessionRequestModel : BaseModel
    {
        public string RedirectUrl { get; set; }
    }
}
