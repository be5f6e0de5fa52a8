namespace Jalnotec.Email.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Email.Services.Parameters;
    using Jalnotec.Email.Services.Results;
    using Jalnotec.Email.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps a tell-a-friend form to the tell-a-friend service's parameter and its result back.
    /// </summary>
    public interface IPostTellAFriendMapper : IWebApiMapper<TellAFriendModel, TellAFriendParameter, TellAFriendResult, TellAFriendModel>
    {
    }
}
