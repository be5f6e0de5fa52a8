/*
 * Response body for a profile transaction request, carrying its Xml.
 */
namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class ProfileTransactionRequestModel : BaseModel
    {
        public string Xml { get; set; }
    }
}
