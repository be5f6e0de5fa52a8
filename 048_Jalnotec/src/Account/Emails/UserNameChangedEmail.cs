/*
 * Sends user name change notices. Send builds one dynamic template model and picks an Admin or
 * Website email list by profile type. It then mails the model separately to each distinct valid
 * address among the old user name, the new user name and the profile email. The recipient's
 * language sits in the per-request cache under EmailListCustomLanguage while the sends run and is
 * removed afterwards.
 */
using Jalnotec.Common;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace Jalnotec.Account.Emails
{
    public class UserNameChangedEmail : IUserNameChangedEmail, IDependency
    {
        protected readonly IDependencyLocator DependencyLocator;
        protected readonly IEmailService EmailService;

        public UserNameChangedEmail(IDependencyLocator dependencyLocator, IEmailService emailService)
        {
            DependencyLocator = dependencyLocator;
            EmailService = emailService;
        }

        public void Send(IUserProfile userProfile, string oldUserName, string newUserName, string baseUrl, Guid? websiteId = null)
        {
            var isAdminUser = userProfile is AdminUserProfile;
            // Each Send call takes its own unit of work from the locator and shares it across the
            // repository lookups and every email parameter.
            var unitOfWork = DependencyLocator.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            var perRequestCacheManager = DependencyLocator.GetInstance<IPerRequestCacheManager>();

            SiteContext.AllowForAdmin();

            // An explicit websiteId wins; otherwise the current site's id is used, and the value
            // stays null when the site context has no website.
            if (!websiteId.HasValue)
            {
                websiteId = SiteContext.Current.WebsiteDto?.Id;
            }

            // Trailing slashes are removed, so 'base/' and 'base//' both become 'base' before the
            // value is used as ContentBaseUrl and as the logo path base; a null baseUrl throws
            // here.
            baseUrl = baseUrl.TrimEnd('/');
            dynamic emailModel = new ExpandoObject();
            emailModel.FirstName = userProfile.FirstName;
            emailModel.LastName = userProfile.LastName;
            emailModel.OldUserName = oldUserName;
            emailModel.NewUserName = newUserName;
            emailModel.ContentBaseUrl = baseUrl;
            emailModel.LogoImagePath = unitOfWork.GetTypedRepository<IWebsiteRepository>().GetLogoImagePath(websiteId, baseUrl);

            // An AdminUserProfile maps to Admin_UserNameChanged and any other profile to
            // Website_UserNameChanged; the list is created under that name if none exists.
            var emailListName = (isAdminUser ? "Admin" : "Website") + "_UserNameChanged";
            var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(emailListName, "Jalnotec Commerce UserName Change Notification", "");

            var toAddresses = GetToAddresses(userProfile, oldUserName, newUserName);
            perRequestCacheManager.Add("EmailListCustomLanguage", GetLanguage(unitOfWork, userProfile));
            // Each address gets its own SendEmailList call with a one-item list and the same
            // model; an empty address list sends nothing.
            foreach (var toAddress in toAddresses)
            {
                var parameter = new SendEmailListParameter
                {
                    EmailListId = emailList.Id,
                    ToAddresses = new List<string> { toAddress },
                    TemplateModel = emailModel,
                    UnitOfWork = unitOfWork,
                    TemplateWebsiteId = websiteId
                };

                EmailService.SendEmailList(parameter);
            }

            perRequestCacheManager.Remove("EmailListCustomLanguage");
        }

        /// <summary>
        /// Collects up to three recipients in this order: old name, new name, profile email, each
        /// only if it passes the email check and is not yet listed. List.Contains compares strings
        /// case-sensitively, so two addresses that differ only in letter case are both kept.
        /// </summary>
        protected List<string> GetToAddresses(IUserProfile userProfile, string oldUserName, string newUserName)
        {
            var toAddresses = new List<string>();

            if (RegularExpressionLibrary.IsValidEmail(oldUserName))
            {
                toAddresses.Add(oldUserName);
            }

            if (RegularExpressionLibrary.IsValidEmail(newUserName) && !toAddresses.Contains(newUserName))
            {
                toAddresses.Add(newUserName);
            }

            if (RegularExpressionLibrary.IsValidEmail(userProfile.Email) && !toAddresses.Contains(userProfile.Email))
            {
                toAddresses.Add(userProfile.Email);
            }

            return toAddresses;
        }

        /// <summary>
        /// Chooses the language in this order: a UserProfile's LanguageId if set, then the current
        /// site context language, then the repository default. Admin profiles and profiles without
        /// a LanguageId fall through to the later choices.
        /// </summary>
        protected virtual Language GetLanguage(IUnitOfWork unitOfWork, IUserProfile userInterface)
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();

            if (userInterface is UserProfile profile)
            {
                if (profile.LanguageId.HasValue)
                {
                    return languageRepository.Get(profile.LanguageId.Value);
                }
            }

            if (SiteContext.Current.LanguageDto != null)
            {
                return languageRepository.Get(SiteContext.Current.LanguageDto.Id);
            }

            return languageRepository.GetDefault();
        }
    }
}
