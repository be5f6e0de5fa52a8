namespace Jalnotec.Cart.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// Maps the PostCartLine API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IPostCartLineMapper : IWebApiMapper<CartLineModel, Services.Parameters.AddCartLineParameter, Services.Results.AddCartLineResult, CartLineModel>
    {
    }
}
