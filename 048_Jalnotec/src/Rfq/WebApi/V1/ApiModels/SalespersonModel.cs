/*
 * API model naming one salesperson by number and name.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Rfq.WebApi.V1.ApiModels
{
    public class SalespersonModel : BaseModel
    {
        public string SalespersonNumber { get; set; }

        public string Name { get; set; }
    }
}
