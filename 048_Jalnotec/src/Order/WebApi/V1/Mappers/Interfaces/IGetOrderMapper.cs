namespace Jalnotec.Order.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Order.WebApi.V1.ApiModels;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    /// <summary>
    /// Maps the GetOrder API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetOrderMapper : IWebApiMapper<string, GetOrderParameter, GetOrderResult, OrderModel>
    {
    }
}
