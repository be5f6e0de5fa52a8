/*
 * Sends one user an account activation email. Send normalises the base URL and settles the website
 * id. It then fills an ExpandoObject model with names, the activation link, the link's lifetime
 * and the logo path, and lets ICustomizeEmailModel change that same model. It hands the model to
 * IEmailService under an email list picked by whether the profile is an admin. One unit of work
 * serves the logo lookup, the list lookup and the send, and the profile is stamped with the send
 * time last.
 */
using Jalnotec.Account.SystemSettings;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Security;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace Jalnotec.Account.Emails
{
    /// <summary>
    /// The account activation email, which no file implemented (the session's ActivateAccount step and the
    /// user import send it): written from the password reset email beside it and the activation template's
    /// model (DisplayName, ActivationUrl, ActivationUrlExpirationInDays). The link is the reset page's, with
    /// reset=false, where the user chooses a first password.
    /// </summary>
    public class AccountActivationEmail : IAccountActivationEmail, IDependency
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IEmailService EmailService;
        protected readonly IAuthenticationService AuthenticationService;
        protected readonly StorefrontSecuritySettings StorefrontSecuritySettings;
        protected readonly ConsoleSecuritySettings ConsoleSecuritySettings;
        protected readonly ICustomizeEmailModel CustomizeEmailModel;

        public AccountActivationEmail(IUnitOfWorkFactory unitOfWorkFactory, IEmailService emailService, IAuthenticationService authenticationService, StorefrontSecuritySettings storefrontSecuritySettings, ConsoleSecuritySettings consoleSecuritySettings, ICustomizeEmailModel customizeEmailModel)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.EmailService = emailService;
            this.AuthenticationService = authenticationService;
            this.StorefrontSecuritySettings = storefrontSecuritySettings;
            this.ConsoleSecuritySettings = consoleSecuritySettings;
            this.CustomizeEmailModel = customizeEmailModel;
        }

        public void Send(IUserProfile userProfile, string baseUrl, Guid? websiteId)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // TrimEnd removes every trailing slash, so 'shop//' becomes 'shop', and appending a
            // path that starts with '/' then leaves one slash between base and path.
            baseUrl = baseUrl.TrimEnd('/');
            SiteContext.AllowForAdmin();
            // With no website passed, the current site's id is used; if there is no WebsiteDto,
            // null goes on to the logo lookup and the send.
            if (!websiteId.HasValue)
            {
                websiteId = SiteContext.Current.WebsiteDto?.Id;
            }

            var isAdmin = userProfile is AdminUserProfile;
            // Only the reset-URL generator gets the admin prefix; the model's UserName below keeps
            // the bare name.
            var userName = isAdmin ? AdminUserNameHelper.AddPrefix(userProfile.UserName) : userProfile.UserName;
            // Null parts concatenate as empty: FirstName 'Ann' with no LastName gives 'Ann ' and
            // then 'Ann'; with neither name it trims to empty and UserName is used instead.
            var displayName = (userProfile.FirstName + " " + userProfile.LastName).Trim();

            dynamic emailModel = new ExpandoObject();
            emailModel.ContentBaseUrl = baseUrl;
            emailModel.DisplayName = displayName.IsBlank() ? userProfile.UserName : displayName;
            emailModel.UserName = userProfile.UserName;
            emailModel.ActivationUrl = baseUrl + this.AuthenticationService.GeneratePasswordResetUrl(userName, false);
            emailModel.ActivationUrlExpirationInDays = isAdmin ? this.ConsoleSecuritySettings.EmailedPasswordLinkValidForDays : this.StorefrontSecuritySettings.EmailedPasswordLinkValidForDays;
            emailModel.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(websiteId, baseUrl);

            // Admin and storefront activations go to separate lists, 'Admin_AccountActivation' and
            // 'Website_AccountActivation'.
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName((isAdmin ? "Admin" : "Website") + "_AccountActivation", "Jalnotec Commerce Account Activation", string.Empty);
            // The customizer gets the same ExpandoObject reference before the send, so whatever it
            // changes reaches the template model.
            this.CustomizeEmailModel.UpdateEmailModel(new CustomizeEmailModelParameter
            {
                BaseUrl = baseUrl,
                EmailModel = emailModel,
                EmailType = EmailType.ActivationEmail,
                UserProfile = userProfile,
                WebsiteId = websiteId
            });

            this.EmailService.SendEmailList(new SendEmailListParameter
            {
                EmailListId = emailList.Id,
                ToAddresses = new List<string> { userProfile.Email },
                TemplateModel = (ExpandoObject)emailModel,
                UnitOfWork = unitOfWork,
                TemplateWebsiteId = websiteId
            });
            // Set only after SendEmailList returns, so a throwing send leaves it unchanged; this
            // method itself makes no save call.
            userProfile.LastActivationEmailSentOn = DateTimeProvider.Current.Now;
        }
    }
}
