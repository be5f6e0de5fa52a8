/*
 * Builds and sends a password reset email for either an admin or a storefront customer. Send
 * resolves the website, falling back to the current site context when no id is given. Whether the
 * profile is an AdminUserProfile decides the link lifetime setting, the template name, the
 * username used for the token and whether headless-site overrides apply. ICustomizeEmailModel may
 * alter the finished model before it goes to the email service with an email list found or created
 * by template name. Before sending, an audit entry records the client IP and a country code from a
 * geocoder lookup.
 */
using Jalnotec.Account.Emails;
using Jalnotec.Account.SystemSettings;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.GeocoderProvider;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Web;

namespace Jalnotec.Plugins.Emails
{
    public class PasswordResetEmail : IPasswordResetEmail, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IEmailService EmailService;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly StorefrontSecuritySettings StorefrontSecuritySettings;
        protected readonly ConsoleSecuritySettings ConsoleSecuritySettings;
        protected readonly HttpRequestBase HttpRequestBase;
        protected readonly IGeocoderProviderFactory GeocoderProviderFactory;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly ICustomizeEmailModel CustomizeEmailModel;

        public PasswordResetEmail(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, IAuthenticationService authenticationService, StorefrontSecuritySettings storefrontSecuritySettings, ConsoleSecuritySettings consoleSecuritySettings, HttpRequestBase httpRequestBase, IGeocoderProviderFactory geocoderProviderFactory, IPerRequestCacheManager perRequestCacheManager, ICustomizeEmailModel customizeEmailModel)
        {
            // Filled from the factory at construction; Send takes its own unit of work instead of
            // using this field.
            UnitOfWork                = unitOfWorkFactory.GetUnitOfWork();
            UnitOfWorkFactory         = unitOfWorkFactory;
            EmailService              = emailService;
            AuthenticationService     = authenticationService;
            StorefrontSecuritySettings = storefrontSecuritySettings;
            ConsoleSecuritySettings    = consoleSecuritySettings;
            HttpRequestBase           = httpRequestBase;
            GeocoderProviderFactory    = geocoderProviderFactory;
            PerRequestCacheManager     = perRequestCacheManager;
            CustomizeEmailModel        = customizeEmailModel;
        }

        public void Send(IUserProfile userProfile, string baseUrl, Guid? websiteId)
        {
            // This unit of work serves every lookup below and is also passed on to SendEmailList,
            // so all of them share one instance.
            IUnitOfWork unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

            // TrimEnd removes every trailing slash, so "site//" becomes "site" and appending the
            // reset path below does not produce a doubled slash.
            baseUrl = baseUrl.TrimEnd('/');

            SiteContext.AllowForAdmin();

            // If the current site context has no website either, websiteId stays null, websiteDto
            // is null and both headless branches are skipped.
            if (!websiteId.HasValue)
            {
                websiteId = SiteContext.Current.WebsiteDto?.Id;
            }

            bool isAdmin = userProfile is AdminUserProfile;
            Website                    websiteDto   = websiteId.HasValue ? unitOfWork.GetRepository<Website>().Get(websiteId.Value) : null;
            // Admin names get the prefix only for token generation; the model's UserName below
            // keeps the plain name.
            string                     username     = isAdmin ? AdminUserNameHelper.AddPrefix(userProfile.UserName) : userProfile.UserName;

            dynamic emailModel = new ExpandoObject();
            emailModel.ContentBaseUrl                  = baseUrl;
            emailModel.UserFirstName                   = userProfile.FirstName;
            emailModel.UserName                        = userProfile.UserName;
            // The days shown in the email come from console settings for admins and from
            // storefront settings for customers.
            emailModel.PasswordResetUrlExpirationInDays = isAdmin ? ConsoleSecuritySettings.EmailedPasswordLinkValidForDays : StorefrontSecuritySettings.EmailedPasswordLinkValidForDays;
            // The website's own logo path is used only for customers on a headless site that has
            // one set; admins and every other case go through the repository lookup, which also
            // handles a null websiteId.
            if (websiteDto != null && !string.IsNullOrEmpty(websiteDto.LogoImagePath) && websiteDto.CmsType == CmsType.Headless.ToString() && !isAdmin)
            {
                emailModel.LogoImagePath = websiteDto.LogoImagePath;
            }
            else
            {
                emailModel.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(websiteId, baseUrl);
            }

            if (websiteDto != null && websiteDto.CmsType == CmsType.Headless.ToString() && !string.IsNullOrEmpty(websiteDto.PasswordResetUrl) && !isAdmin)
            {
                // Customer on a headless site with its own reset page: only the token is generated
                // here and appended as a query string to that external page; the local reset URL
                // is not used.
                emailModel.PasswordResetUrl = (websiteDto.PasswordResetUrl + "?reset=true&resetToken=" + Uri.EscapeDataString(AuthenticationService.GeneratePasswordResetToken(username)));
            }
            else
            {
                // The generated URL is appended to the trimmed base URL.
                emailModel.PasswordResetUrl = baseUrl + AuthenticationService.GeneratePasswordResetUrl(username, true);
            }
            // Yields "Admin_ResetPassword" or "Website_ResetPassword"; GetOrCreateByName finds the
            // list under that name or creates it with the given description.
            string templateName = (isAdmin ? "Admin" : "Website") + "_ResetPassword";
            EmailList emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(templateName, "Jalnotec Commerce Password Reset", string.Empty);

            CustomizeEmailModelParameter customizeEmailModelParameter = new CustomizeEmailModelParameter
            {
                BaseUrl      = baseUrl,
                EmailModel   = emailModel,
                EmailType    = EmailType.PasswordReset,
                UserProfile  = userProfile,
                WebsiteId    = websiteId
            };
            // Runs after every default value is set, so the hook can change or add any field.
            // emailModel is an ExpandoObject, so its edits land on the same object later passed as
            // TemplateModel.
            CustomizeEmailModel.UpdateEmailModel(customizeEmailModelParameter);

            var emailParameters = new SendEmailListParameter
            {
                EmailListId        = emailList.Id,
                ToAddresses         = new List<string> { userProfile.Email },
                TemplateModel       = (ExpandoObject)emailModel,
                UnitOfWork          = unitOfWork,
                TemplateWebsiteId   = websiteId
            };

            // Applies only to customer profiles with a language id; the language goes into the
            // per-request cache before SendEmailList is called.
            if (userProfile is UserProfile customer && customer.LanguageId.HasValue)
            {
                PerRequestCacheManager.Add("EmailListCustomLanguage", customer.Language);
            }

            // The audit entry is written before the email is sent. Geocoding runs synchronously
            // here, so a slow lookup delays the send.
            AuditLogProvider.Current.Log(userProfile.UserName, "Password Reset", "Password reset requested from country " + GetCountryAbbreviation(), HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true));
            EmailService.SendEmailList(emailParameters);
        }

        /// <summary>
        /// Always returns a non-empty string: the geocoder's country code, "(Error)" if the lookup
        /// throws, or "(Unknown)" if it yields a null or blank code.
        /// </summary>
        private string GetCountryAbbreviation()
        {
            string countryAbbreviation;

            try
            {
                // Looks up the client IP, read with the same ClientIp arguments as the audit log
                // call, through the provider named "FreeGeoip".
                var geocoderResult = GeocoderProviderFactory.GetGeocoderProvider("FreeGeoip").Geocode(HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true));

                countryAbbreviation = geocoderResult?.CountryAbbreviation;
            }
            catch (Exception)
            {
                countryAbbreviation = "(Error)";
            }
            // "(Error)" is not blank, so it is kept; only a null result or a blank code becomes
            // "(Unknown)".
            if (string.IsNullOrWhiteSpace(countryAbbreviation))
            {
                countryAbbreviation = "(Unknown)";
            }
            return countryAbbreviation;
        }
    }
}
