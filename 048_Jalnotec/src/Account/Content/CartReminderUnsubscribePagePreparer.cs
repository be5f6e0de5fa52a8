/*
 * Fills the per-request fields of the cart reminder unsubscribe page. The translated website name
 * and the logo path come from the current site context. The user email is set only when the query
 * string carries a user name and a token that verifies. The unit of work is obtained once, at
 * construction, and reused for both repository lookups.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Localization;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Interfaces;
using System;

namespace Jalnotec.Account.Content
{
    public class CartReminderUnsubscribePagePreparer : IContentItemPreparer<CartReminderUnsubscribePage>, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IEntityTranslationService EntityTranslationService;
        /// <summary>
        /// Held as Lazy, so the authentication service is resolved only when both query values are
        /// present.
        /// </summary>
        protected readonly Lazy<IAuthenticationService> AuthenticationService;

        public CartReminderUnsubscribePagePreparer(IUnitOfWorkFactory unitOfWorkFactory, IEntityTranslationService entityTranslationService, Lazy<IAuthenticationService> authenticationService)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            EntityTranslationService = entityTranslationService;
            AuthenticationService = authenticationService;
        }

        public void Prepare(CartReminderUnsubscribePage contentItemModel)
        {
            var website = new Website { Id = Core.Context.SiteContext.Current.WebsiteDto.Id, Name = Core.Context.SiteContext.Current.WebsiteDto.Name };
            contentItemModel.WebsiteName = EntityTranslationService.TranslateProperty(website, o => o.Name);
            contentItemModel.WebsiteLogoUrl = UnitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IWebsiteRepository>().GetLogoImagePath(Core.Context.SiteContext.Current.WebsiteDto.Id, string.Empty);

            var userName = HttpContextProvider.Current.HttpContext?.GetQueryStringValue("username");
            var unsubscribeToken = HttpContextProvider.Current.HttpContext?.GetQueryStringValue("unsubscribeToken");
            // If the user name or token is missing or blank, the method returns early: the website
            // fields are already filled, but UserEmail stays unset.
            if (userName.IsBlank() || unsubscribeToken.IsBlank())
            {
                return;
            }

            // The token is checked for the cartReminderUnsubscribe purpose; a failed check or an
            // unknown user name leaves UserEmail null.
            if (AuthenticationService.Value.VerifyPermanentUserToken(userName, "cartReminderUnsubscribe", unsubscribeToken))
            {
                contentItemModel.UserEmail = UnitOfWork.GetTypedRepository<Data.Repositories.Interfaces.IUserProfileRepository>().GetByUserName(userName)?.Email;
            }
        }
    }
}
