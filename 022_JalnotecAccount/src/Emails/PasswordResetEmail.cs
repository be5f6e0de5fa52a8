/*
 * Builds and sends a password-reset email for an admin or storefront user profile. Send picks the
 * link lifetime, logo and reset link by user kind and by the website's type. Storefront users get
 * website-specific values only for a UnifiedCommerce site. The values go into a dynamic template
 * model that a customization hook may change. Send then writes an audit entry with a geolocated
 * country and hands the model to the email service under a named email list.
 */
namespace Jalnotec.Account.Emails
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Plugins.GeocoderProvider;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.Security;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Account.SystemSettings;

    public class PasswordResetEmail : IPasswordResetEmail, IDependency
    {        
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IEmailService EmailService;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly IWebsiteService WebsiteService;
        protected readonly StorefrontSecuritySettings StorefrontSecuritySettings;
        protected readonly ConsoleSecuritySettings ConsoleSecuritySettings;
        protected readonly System.Web.HttpRequestBase HttpRequestBase;
        protected readonly IGeocoderProviderFactory GeocoderProviderFactory;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly ICustomizeEmailModel CustomizeEmailModel;

        public PasswordResetEmail(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, IAuthenticationService authenticationService, IWebsiteService websiteService, StorefrontSecuritySettings storefrontSecuritySettings, ConsoleSecuritySettings consoleSecuritySettings, System.Web.HttpRequestBase httpRequestBase, IGeocoderProviderFactory geocoderProviderFactory, IPerRequestCacheManager perRequestCacheManager, ICustomizeEmailModel customizeEmailModel)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.EmailService = emailService;
            this.AuthenticationService = authenticationService;
            this.WebsiteService = websiteService;
            this.StorefrontSecuritySettings = storefrontSecuritySettings;
            this.ConsoleSecuritySettings = consoleSecuritySettings;
            this.HttpRequestBase = httpRequestBase;
            this.GeocoderProviderFactory = geocoderProviderFactory;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.CustomizeEmailModel = customizeEmailModel;
        }

        /// <summary>
        /// The websiteId is optional; when it is null, the website lookup is skipped and every
        /// website-dependent choice takes its fallback branch.
        /// </summary>
        public void Send(IUserProfile userProfile, string baseUrl, Guid? websiteId)
        {
            // A unit of work taken from the factory is used for the repositories, for the logo
            // lookup and for the send parameter.
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();

            baseUrl = baseUrl.TrimEnd(new[] {'/'});
            SiteContext.AllowForAdmin();
            var isAdmin = userProfile is AdminUserProfile;
            var website = websiteId.HasValue ? unitOfWork.GetRepository<Website>().Get(websiteId.Value) : null;
            // Admin names get a prefix only for token and URL generation and the email list; the
            // model's UserName and the audit log keep the plain name.
            var userName = isAdmin ? AdminUserNameHelper.AddPrefix(userProfile.UserName) : userProfile.UserName;

            dynamic emailModel = new ExpandoObject();
            emailModel.ContentBaseUrl = baseUrl;
            emailModel.UserFirstName = userProfile.FirstName;
            emailModel.UserName = userProfile.UserName;
            // Admins take the console link lifetime, and everyone else takes the storefront one.
            emailModel.PasswordResetUrlExpirationInDays = isAdmin ? this.ConsoleSecuritySettings.EmailedPasswordLinkValidForDays : this.StorefrontSecuritySettings.EmailedPasswordLinkValidForDays;
            // The website's own logo is used only for a non-admin on a found UnifiedCommerce site
            // with a non-empty logo path; every other case asks WebsiteService.
            if (website != null && !string.IsNullOrEmpty(website.LogoImagePath) && website.CmsType == CmsType.UnifiedCommerce.ToString() && !isAdmin)
            {
                emailModel.LogoImagePath = website.LogoImagePath;
            }
            else
            {
                emailModel.LogoImagePath = this.WebsiteService.GetLogoImagePath(unitOfWork, websiteId, baseUrl);
            }

            if (website != null && website.CmsType == CmsType.UnifiedCommerce.ToString() && !string.IsNullOrEmpty(website.PasswordResetUrl) && !isAdmin)
            {
                // The token is escaped with Uri.EscapeDataString so characters such as '+', '/' or
                // '=' survive inside the query string.
                emailModel.PasswordResetUrl = website.PasswordResetUrl + "?reset=true&resetToken=" + Uri.EscapeDataString(this.AuthenticationService.GeneratePasswordResetToken(userName));
            }
            else
            {
                emailModel.PasswordResetUrl = baseUrl + this.AuthenticationService.GeneratePasswordResetUrl(userName, true);
            }

            // Yields "Admin_ResetPassword" or "Website_ResetPassword"; GetOrCreateByName creates
            // the list if it is missing.
            var emailListShortName = (isAdmin ? "Admin" : "Website") + "_ResetPassword";
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(emailListShortName, "Jalnotec Commerce Password Reset", string.Empty);

            var parameter = new CustomizeEmailModelParameter
            {
                BaseUrl = baseUrl,
                EmailModel = emailModel,
                EmailType = EmailType.PasswordReset,
                UserProfile = userProfile,
                WebsiteId = websiteId
            };

            // The hook receives the same expando instance that becomes TemplateModel, so any
            // changes it makes reach the sent email.
            this.CustomizeEmailModel.UpdateEmailModel(parameter);

            var sendEmailListParameter = new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = new List<string>
                {
                    userProfile.Email
                },
                TemplateModel = emailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = websiteId
            };

            // Only a storefront UserProfile with a LanguageId stores its Language in the
            // per-request cache; admins and profiles without a language add nothing.
            if (userProfile is UserProfile storefrontUserProfile && storefrontUserProfile.LanguageId != null)
            {
                this.PerRequestCacheManager.Add("EmailListCustomLanguage", storefrontUserProfile.Language);
            }

            // The audit entry is written before sending, so it is recorded even if SendEmailList
            // then fails.
            AuditLogProvider.Current.Log(userProfile.UserName, "Password Reset", $"Password reset requested from country {this.GetCountryAbbreviation()}", HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true));

            this.EmailService.SendEmailList(sendEmailListParameter);
        }

        /// <summary>
        /// Never throws: a geocoder exception yields "(Error)", and a null, empty or whitespace
        /// abbreviation yields "(Unknown)", so the audit message always names something.
        /// </summary>
        private string GetCountryAbbreviation()
        {
            string result;

            try
            {
                // The null-conditional operator turns a null geocode result into null, which the
                // whitespace check below then maps to "(Unknown)".
                result = this.GeocoderProviderFactory.GetGeocoderProvider("FreeGeoip").Geocode(HttpContextProvider.Current.HttpContext.Request.ClientIp("X-Forwarded-For", true))?.CountryAbbreviation;
            }
            catch (Exception)
            {
                result = "(Error)";
            }

            if (string.IsNullOrWhiteSpace(result))
            {
                result = "(Unknown)";
            }

            return result;
        }
    }
}
