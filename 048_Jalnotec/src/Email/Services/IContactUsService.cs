/*
 * One submission call; its ContactUsParameter and ContactUsResult types are not named after the
 * method.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Email.Services.Parameters;
using Jalnotec.Email.Services.Results;

namespace Jalnotec.Email.Services
{
    public interface IContactUsService : IDependency
    {
        ContactUsResult SubmitContactUsForm(ContactUsParameter parameter);
    }
}
