namespace Jalnotec.Cart.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// Maps the PatchCartLine API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IPatchCartLineMapper : IWebApiMapper<CartLineModel, Services.Parameters.UpdateCartLineParameter, Services.Results.UpdateCartLineResult, CartLineModel>
    {
    }
}
