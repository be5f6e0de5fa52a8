namespace Jalnotec.Email.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Email.Services.Parameters;
    using Jalnotec.Email.Services.Results;
    using Jalnotec.Email.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps a share request (an order or invoice sent by e-mail) to the share service's parameter and its result back.
    /// </summary>
    public interface IPostShareEntityMapper : IWebApiMapper<ShareEntityModel, ShareEntityParameter, ShareEntityResult, ShareEntityModel>
    {
    }
}
