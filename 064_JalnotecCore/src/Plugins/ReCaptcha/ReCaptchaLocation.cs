/*
 * Names the locations passed to IReCaptchaService; each constant's value equals its own name.
 */
namespace Jalnotec.Core.Plugins.ReCaptcha
{
    public static class ReCaptchaLocation
    {
        public const string ContactUs = "ContactUs";

        public const string ShareProduct = "ShareProduct";

        public const string CreateAccount = "CreateAccount";
        
        public const string ForgotPassword = "ForgotPassword";
    }
}
