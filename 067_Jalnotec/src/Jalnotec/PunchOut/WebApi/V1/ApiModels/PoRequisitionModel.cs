/*
 * Response body holding the requisition Html copied by PoRequisitionMapper.
 */
namespace Jalnotec.PunchOut.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    public class PoRequisitionModel : BaseModel
    {
        public string Html { get; set; }
    }
}
