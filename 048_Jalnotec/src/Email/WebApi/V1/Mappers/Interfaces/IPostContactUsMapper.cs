namespace Jalnotec.Email.WebApi.V1.Mappers.Interfaces
{
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Email.Services.Parameters;
    using Jalnotec.Email.Services.Results;
    using Jalnotec.Email.WebApi.V1.ApiModels;

    /// <summary>
    /// Maps a contact us form to the contact us service's parameter and its result back.
    /// </summary>
    public interface IPostContactUsMapper : IWebApiMapper<ContactUsModel, ContactUsParameter, ContactUsResult, ContactUsModel>
    {
    }
}
