/*
 * Response body for a setup request, carrying Xml and Uri.
 */
namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class SetupRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
