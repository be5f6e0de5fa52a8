/*
 * Declares a reCAPTCHA service keyed by location strings, with separate client-side and
 * server-side checks and a verified flag.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.ReCaptcha
{
    public interface IReCaptchaService : IDependency, IExtension
    {
        bool ValidateRequest(string location);

        bool CheckVerified();

        void SetVerified();

        bool NeedToCheckReCaptchaOnClientSideForLocation(string location);

        bool NeedToCheckReCaptchaOnServerSideForLocation(string location);
    }
}
