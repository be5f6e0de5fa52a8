/*
 * Adds STEmail and STPostalCode to the fields inherited from ShareEntityModel.
 */
using Jalnotec.Email.WebApi.V1.ApiModels;

namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    public class ShareOrderModel : ShareEntityModel
    {
        public string STEmail { get; set; }

        public string STPostalCode { get; set; }
    }
}
