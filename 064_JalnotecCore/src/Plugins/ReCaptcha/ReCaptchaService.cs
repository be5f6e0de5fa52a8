/*
 * Decides for each page location whether reCAPTCHA must be checked, and runs the server-side
 * check. Both Need methods read SecuritySettings. The client-side answer needs the global
 * EnableReCaptcha switch and the location's client switch. The server-side answer also needs the
 * location's server switch, so server checking is never on without client checking.
 * ValidateRequest passes when no server check is needed; otherwise it posts the widget's answer,
 * with the secret key, to Google's siteverify service. CheckVerified and SetVerified keep a
 * per-session flag that callers can use to remember a passed check.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Newtonsoft.Json;

namespace Jalnotec.Core.Plugins.ReCaptcha
{
    /// <summary>
    /// Checks a page's reCAPTCHA as SecuritySettings asks: a location is checked on the client when
    /// reCAPTCHA and its client-side switch are on, and also on the server when its server-side
    /// switch is on too. The server check sends the widget's answer to Google's siteverify.
    /// </summary>
    public class ReCaptchaService : IReCaptchaService
    {
        /// <summary>
        /// Name under which the widget's answer is read from the request headers or form.
        /// </summary>
        public const string ResponseFieldName = "g-recaptcha-response";
        /// <summary>
        /// Session key of the flag that SetVerified writes and CheckVerified reads.
        /// </summary>
        private const string VerifiedSessionKey = "ReCaptchaVerified";
        private static readonly Uri VerifyUrl = new Uri("https://www.google.com/recaptcha/api/siteverify");

        protected readonly SecuritySettings SecuritySettings;
        protected readonly HttpClientProvider HttpClientProvider;

        public ReCaptchaService(SecuritySettings securitySettings, HttpClientProvider httpClientProvider)
        {
            this.SecuritySettings = securitySettings;
            this.HttpClientProvider = httpClientProvider;
        }

        public bool ValidateRequest(string location)
        {
            if (!this.NeedToCheckReCaptchaOnServerSideForLocation(location))
            {
                return true;
            }

            var request = HttpContextProvider.Current.HttpContext?.Request;
            var answer = request?.Headers[ResponseFieldName] ?? request?.Form[ResponseFieldName];
            // A missing request, or an empty or whitespace answer, fails validation without
            // calling the verify service.
            if (string.IsNullOrWhiteSpace(answer))
            {
                return false;
            }

            // The secret comes from SecuritySettings, and both values are posted as form-encoded
            // fields named secret and response.
            var values = new Dictionary<string, string> { { "secret", this.SecuritySettings.ReCaptchaSecretKey }, { "response", answer } };
            using (var response = this.HttpClientProvider.GetHttpClient(VerifyUrl).PostAsync(VerifyUrl, new FormUrlEncodedContent(values)).GetAwaiter().GetResult())
            {
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                // Passes only when the HTTP status is success and the JSON body deserializes with
                // Success true; a null result counts as failure.
                return response.IsSuccessStatusCode && JsonConvert.DeserializeObject<ReCaptchaResponse>(body)?.Success == true;
            }
        }

        /// <summary>
        /// Returns false when there is no HTTP context, no session, or the stored value is not a
        /// bool true.
        /// </summary>
        public bool CheckVerified() => HttpContextProvider.Current.HttpContext?.Session?[VerifiedSessionKey] as bool? == true;

        public void SetVerified()
        {
            // Without a session the flag is not set, so a later CheckVerified returns false.
            var session = HttpContextProvider.Current.HttpContext?.Session;
            if (session != null)
            {
                session[VerifiedSessionKey] = true;
            }
        }

        public bool NeedToCheckReCaptchaOnClientSideForLocation(string location)
        {
            if (!this.SecuritySettings.EnableReCaptcha)
            {
                return false;
            }

            switch (location)
            {
                case ReCaptchaLocation.ContactUs:
                    return this.SecuritySettings.CheckReCaptchaForContactUsOnClientSide;
                case ReCaptchaLocation.ShareProduct:
                    return this.SecuritySettings.CheckReCaptchaForShareProductOnClientSide;
                case ReCaptchaLocation.CreateAccount:
                    return this.SecuritySettings.CheckReCaptchaForCreateAccountOnClientSide;
                case ReCaptchaLocation.ForgotPassword:
                    return this.SecuritySettings.CheckReCaptchaForForgotPasswordOnClientSide;
                // Unknown locations, including null, never require a check.
                default:
                    return false;
            }
        }

        public bool NeedToCheckReCaptchaOnServerSideForLocation(string location)
        {
            // The server check depends on the client-side decision, so turning off EnableReCaptcha
            // or a location's client switch also turns off its server check.
            if (!this.NeedToCheckReCaptchaOnClientSideForLocation(location))
            {
                return false;
            }

            switch (location)
            {
                case ReCaptchaLocation.ContactUs:
                    return this.SecuritySettings.CheckReCaptchaForContactUsOnServerSide;
                case ReCaptchaLocation.ShareProduct:
                    return this.SecuritySettings.CheckReCaptchaForShareProductOnServerSide;
                case ReCaptchaLocation.CreateAccount:
                    return this.SecuritySettings.CheckReCaptchaForCreateAccountOnServerSide;
                case ReCaptchaLocation.ForgotPassword:
                    return this.SecuritySettings.CheckReCaptchaForForgotPasswordOnServerSide;
                default:
                    return false;
            }
        }
    }
}
