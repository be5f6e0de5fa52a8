namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// One shipment by its number.
    /// </summary>
    public class GetShipmentParameter : ParameterBase
    {
        public string ShipmentNumber { get; set; }
    }
}
