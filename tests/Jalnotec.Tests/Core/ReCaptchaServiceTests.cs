/*
 * Checks how ReCaptchaService reads SecuritySettings. A location is checked on the client when
 * reCAPTCHA is enabled and the location's client switch is on. It is checked on the server only
 * when the location's client switch is also on. The settings mock calls the real members except
 * those set up, and setups changed mid-test show in the next call, so the service reads the
 * settings live.
 */
namespace Jalnotec.Tests.Core
{
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Plugins.ReCaptcha;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Moq;
    using Xunit;

    public class ReCaptchaServiceTests
    {
        [Fact]
        public void Locations_AreCheckedAsTheSecuritySettingsSay()
        {
            var settings = new Mock<SecuritySettings> { CallBase = true };
            settings.Setup(o => o.EnableReCaptcha).Returns(true);
            settings.Setup(o => o.CheckReCaptchaForCreateAccountOnClientSide).Returns(true);
            settings.Setup(o => o.CheckReCaptchaForContactUsOnServerSide).Returns(true);
            var service = new ReCaptchaService(settings.Object, new HttpClientProvider());

            Assert.True(service.NeedToCheckReCaptchaOnClientSideForLocation(ReCaptchaLocation.CreateAccount));
            Assert.False(service.NeedToCheckReCaptchaOnServerSideForLocation(ReCaptchaLocation.CreateAccount));
            // The server-side switch counts only with its client-side switch.
            Assert.False(service.NeedToCheckReCaptchaOnServerSideForLocation(ReCaptchaLocation.ContactUs));
            // The request is expected to validate while no server-side check applies to the
            // location.
            Assert.True(service.ValidateRequest(ReCaptchaLocation.CreateAccount));

            settings.Setup(o => o.CheckReCaptchaForCreateAccountOnServerSide).Returns(true);
            // The server switch now counts because CreateAccount's client switch is on.
            Assert.True(service.NeedToCheckReCaptchaOnServerSideForLocation(ReCaptchaLocation.CreateAccount));

            settings.Setup(o => o.EnableReCaptcha).Returns(false);
            // Turning reCAPTCHA off stops the client checks even though the location switches stay
            // on.
            Assert.False(service.NeedToCheckReCaptchaOnClientSideForLocation(ReCaptchaLocation.CreateAccount));
            // With reCAPTCHA off, the request still validates.
            Assert.True(service.ValidateRequest(ReCaptchaLocation.CreateAccount));
        }
    }
}
