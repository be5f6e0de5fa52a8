namespace Jalnotec.Order.Services.Parameters
{
    using Jalnotec.Core.Services;

    /// <summary>
    /// Asks for every order status mapping; it has no filters.
    /// </summary>
    public class GetOrderStatusMappingCollectionParameter : ParameterBase
    {
    }
}
