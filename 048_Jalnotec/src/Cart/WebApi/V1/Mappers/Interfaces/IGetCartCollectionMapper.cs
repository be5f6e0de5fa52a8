namespace Jalnotec.Cart.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi.Interfaces;

    /// <summary>
    /// Maps the GetCartCollection API's request to its service parameter and the service result to the API model.
    /// </summary>
    public interface IGetCartCollectionMapper : IWebApiMapper<CartCollectionParameter, GetCartCollectionParameter, GetCartCollectionResult, CartCollectionModel>
    {
    }
}
