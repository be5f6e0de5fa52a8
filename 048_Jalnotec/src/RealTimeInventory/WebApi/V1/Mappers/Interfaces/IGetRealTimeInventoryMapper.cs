namespace Jalnotec.RealTimeInventory.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.RealTimeInventory.Services.Parameters;
    using Jalnotec.RealTimeInventory.Services.Results;
    using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps the GetRealTimeInventory API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetRealTimeInventoryMapper : IWebApiMapper<RealTimeInventoryParameter, GetRealTimeInventoryParameter, GetRealTimeInventoryResult, RealTimeInventoryModel>
    {
    }
}
