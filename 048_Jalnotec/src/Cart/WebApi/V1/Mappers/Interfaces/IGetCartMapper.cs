namespace Jalnotec.Cart.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// Maps the GetCart API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetCartMapper : IWebApiMapper<string, Services.Parameters.GetCartParameter, Services.Results.GetCartResult, CartModel>
    {
    }
}
