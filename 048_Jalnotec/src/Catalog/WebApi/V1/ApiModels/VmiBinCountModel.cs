/*
 * Holds a single integer count of VMI bins.
 */
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    public class VmiBinCountModel : BaseModel
    {
        public int Count { get; set; }
    }
}
