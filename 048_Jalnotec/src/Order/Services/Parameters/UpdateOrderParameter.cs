namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// The order to change and its new status (e.g. "Cancelled").
    /// </summary>
    public class UpdateOrderParameter : ParameterBase
    {
        public UpdateOrderParameter(string orderNumber)
        {
            this.OrderNumber = orderNumber;
        }

        public string OrderNumber { get; set; }

        public string Status { get; set; }
    }
}
