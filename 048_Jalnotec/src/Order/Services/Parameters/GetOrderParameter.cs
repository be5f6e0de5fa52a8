namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// One order by its web or ERP number; OrderHistory is set when the caller has it loaded
    /// already. The flags ask for its lines and shipments.
    /// </summary>
    public class GetOrderParameter : ParameterBase
    {
        public GetOrderParameter(string orderNumber)
        {
            this.OrderNumber = orderNumber;
        }

        public string OrderNumber { get; set; }

        public OrderHistory OrderHistory { get; set; }

        public bool GetOrderLines { get; set; }

        public bool GetShipments { get; set; }

        public bool GetShipmentPackageLines { get; set; }

        public bool GetVmiDetails { get; set; }

        /// <summary>
        /// The ship-to email and postal code a guest gives to look up an order.
        /// </summary>
        public string STEmail { get; set; }

        public string STPostalCode { get; set; }
    }
}
