namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// The shipments of one order, by its ERP or web number.
    /// </summary>
    public class GetShipmentCollectionParameter : PagingParameterBase
    {
        public string ErpOrderNumber { get; set; }

        public string WebOrderNumber { get; set; }

        public bool GetShipmentPackageLines { get; set; }
    }
}
