/*
 * Decides whether a product collection request may be personalized for an anonymous visitor.
 * Personalization is switched off on the parameter for CMS shell sessions, remembered users,
 * signed-in non-guest users, a blank cache-id cookie, or when no active persona is set to
 * auto-assign guests. Otherwise the cookie value and those personas are stored on the result for
 * later handlers. Every path continues to the next handler.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateApplyPersonalization")]
    public sealed class ValidateApplyPersonalization : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<ICookieManager> cookieManager;
        private readonly Lazy<IContentModeProvider> contentModeProvider;

        public ValidateApplyPersonalization(Lazy<ICookieManager> cookieManager, Lazy<IContentModeProvider> contentModeProvider)
        {
            this.cookieManager = cookieManager;
            this.contentModeProvider = contentModeProvider;
        }

        public override int Order => 700;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Only requests asking for personalization are checked; others pass through untouched.
            if (!parameter.ApplyPersonalization)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (this.IsInCmsShellOrRememberedUserOrSignedInUserThatIsNotAGuest(parameter.SiteContext))
            {
                parameter.ApplyPersonalization = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.PersonalizationSessionId = this.cookieManager.Value.Get("JalnotecCacheId");
            if (result.PersonalizationSessionId.IsBlank())
            {
                parameter.ApplyPersonalization = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Personas come from the cached active ones as of the current time, keeping only those
            // flagged for automatic assignment to guest users.
            result.AutoAssignGuestUserPersonas = unitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedActivePersonas(DateTimeProvider.Current.Now).Where(o => o.AutoAssignGuestUser).ToArray();
            if (result.AutoAssignGuestUserPersonas.IsNullOrEmpty())
            {
                parameter.ApplyPersonalization = false;

                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // All checks passed: ApplyPersonalization stays true, and the result now holds the
            // session id and the guest personas.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the third test means a user profile that exists and
        /// is not a guest; a guest profile with no CMS signature and no remembered user returns
        /// false.
        /// </summary>
        internal bool IsInCmsShellOrRememberedUserOrSignedInUserThatIsNotAGuest(ISiteContext siteContext)
        {
            return this.contentModeProvider.Value.HasValidCmsSignature || 
                siteContext.RememberedUserProfileDto != null || 
                siteContext.UserProfileDto != null && !siteContext.UserProfileDto.IsGuest;
        }
    }
}
