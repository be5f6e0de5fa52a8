/*
 * Describes the current user on the cart result: display label, sign-in state, role names, whether
 * the user may requisition, newsletter subscription and salesperson status. Anonymous visitors get
 * an empty label and nothing else. Guests get a translated "guest" label after IsAuthenticated is
 * set. Neither gets roles, subscription or salesperson data.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities.Extensions;

    [DependencyName(nameof(PopulateUserData))]
    public sealed class PopulateUserData : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly IAuthenticationService authenticationService;
        private readonly RequisitionsSettings requisitionsSettings;

        public PopulateUserData(
            ITranslationLocalizer translationLocalizer,
            IAuthenticationService authenticationService,
            RequisitionsSettings requisitionsSettings)
        {
            this.translationLocalizer = translationLocalizer;
            this.authenticationService = authenticationService;
            this.requisitionsSettings = requisitionsSettings;
        }

        public override int Order => 1000;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            // A remembered profile stands in when nobody is signed in, but IsAuthenticated below
            // checks only the signed-in profile, so a remembered user gets a label and roles while
            // IsAuthenticated is false.
            var userProfile = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

            if (userProfile == null)
            {
                result.UserLabel = string.Empty;
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.IsAuthenticated = SiteContext.Current.UserProfileDto != null;

            if (userProfile.IsGuest)
            {
                result.UserLabel = this.translationLocalizer.TranslateLabel("guest");
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.UserLabel = userProfile.GetDisplayName();

            var roles = authenticationService.GetRolesForUser(userProfile.UserName);
            // A null role list leaves UserRoles and CanRequisition unset; otherwise names are
            // joined with ", ", so Administrator and Requisitioner become "Administrator,
            // Requisitioner". CanRequisition needs both the requisitions setting and that role,
            // and PopulateCanCheckOut (Order 1300) reads it.
            if (roles != null)
            {
                result.UserRoles = string.Join(", ", roles.Select(n => n.RoleName).ToArray());
                result.CanRequisition = requisitionsSettings.Enabled && roles.Any(m => m.RoleName == "Requisitioner");
            }

            result.IsSubscribed = unitOfWork.GetTypedRepository<IEmailSubscriberRepository>().IsSubscribed(userProfile.Email);
            // The user counts as a salesperson when the repository finds a salesperson record for
            // the profile id.
            result.IsSalesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfile.Id) != null;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
