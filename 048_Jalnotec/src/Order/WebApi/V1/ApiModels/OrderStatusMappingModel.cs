namespace Jalnotec.Order.WebApi.V1.ApiModels
{
    using Jalnotec.Core.WebApi;

    /// <summary>
    /// How an ERP order status is shown, and whether it allows returns and cancelling.
    /// </summary>
    public class OrderStatusMappingModel : BaseModel
    {
        public string Id { get; set; }

        public string ErpOrderStatus { get; set; }

        public string DisplayName { get; set; }

        public bool IsDefault { get; set; }

        public bool AllowRma { get; set; }

        public bool AllowCancellation { get; set; }
    }
}
