/*
 * Loads the user's identity details into the session result for a signed-in or remembered user. It
 * picks the profile and checks that it is allowed on the current website, signing the user out if
 * not. Otherwise it fills the name, label, salesperson and pricing fields, and for signed-in users
 * also the email, preferences and role names. GetCustomerInfo relies on the UserProfileDto and
 * IsAllowedForWebsite set here.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.GetSessionHandler
{
    [DependencyName("GetUserInfo")]
    public sealed class GetUserInfo : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        private Lazy<IAuthenticationService> authenticationService;
        private Lazy<IUserProfileUtilities> userProfileUtilities;
        private Lazy<ITranslationLocalizer> translationLocalizer;

        public GetUserInfo(Lazy<IAuthenticationService> authenticationService, Lazy<IUserProfileUtilities> userProfileUtilities, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            this.authenticationService = authenticationService;
            this.userProfileUtilities = userProfileUtilities;
            this.translationLocalizer = translationLocalizer;
        }

        public override int Order => 600;

        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            // Anonymous sessions leave every user field unset.
            if (!result.IsAuthenticated && !result.RememberMe)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The remembered profile is used only when the shopper is not signed in.
            var userProfileDto = result.RememberMe ? SiteContext.Current.RememberedUserProfileDto : SiteContext.Current.UserProfileDto;

            result.UserProfileDto = userProfileDto;
            result.IsAllowedForWebsite = this.userProfileUtilities.Value.IsAllowedForWebsite(userProfileDto, SiteContext.Current.WebsiteDto);

            // A missing or disallowed profile ends the session. IsAuthenticated is cleared, while
            // RememberMe is left as GetContext set it; GetCustomerInfo skips its work when
            // IsAllowedForWebsite is false.
            if (userProfileDto == null || !result.IsAllowedForWebsite)
            {
                this.authenticationService.Value.SignOut();
                result.IsAuthenticated = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The user is a salesperson when the salesperson repository finds a record for the
            // profile.
            result.IsSalesPerson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfileDto.Id) != null;
            result.UserName = userProfileDto.UserName;
            // Guest accounts show the translated "Guest" label in all three name fields instead of
            // any stored names.
            result.UserLabel = userProfileDto.IsGuest ? this.translationLocalizer.Value.TranslateLabel("Guest") : userProfileDto.GetDisplayName();
            result.FirstName = userProfileDto.IsGuest ? this.translationLocalizer.Value.TranslateLabel("Guest") : userProfileDto.GetFirstName();
            result.LastName = userProfileDto.IsGuest ? this.translationLocalizer.Value.TranslateLabel("Guest") : userProfileDto.GetLastName();
            result.IsGuest = userProfileDto.IsGuest;
            result.DisplayPricingAndInventory = userProfileDto.DisplayPricingAndInventory;
            // Email, preferences and roles are filled only for signed-in users, not for remembered
            // ones.
            if (!result.RememberMe)
            {
                result.Email = userProfileDto.Email;
                result.HasRfqUpdates = userProfileDto.HasRfqUpdates;
                result.DashboardIsHomepage = userProfileDto.DashboardIsHomepage;

                var roles = this.authenticationService.Value
                    .GetRolesForUser(userProfileDto.UserName)
                    .Select(o => o.RoleName)
                    .ToList();

                // Role names are joined with ", ", so roles Administrator and Buyer give
                // "Administrator, Buyer". The translated string keeps the same order.
                result.UserRoles = string.Join(", ", roles);
                result.UserRolesTranslated = string.Join(", ", roles.Select(o => this.translationLocalizer.Value.Translate(Core.Interfaces.EnumTypes.TranslationDictionarySource.Role, o)));
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
