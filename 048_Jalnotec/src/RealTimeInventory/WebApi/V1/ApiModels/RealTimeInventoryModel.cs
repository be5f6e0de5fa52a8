/*
 * Response body for the product inventory endpoint: one ProductInventoryDto per product in the
 * service result.
 */
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.WebApi;
using System.Collections.ObjectModel;

namespace Jalnotec.RealTimeInventory.WebApi.V1.ApiModels
{
    public class RealTimeInventoryModel : BaseModel
    {
        public virtual Collection<ProductInventoryDto> RealTimeInventoryResults { get; set; }
    }

}
