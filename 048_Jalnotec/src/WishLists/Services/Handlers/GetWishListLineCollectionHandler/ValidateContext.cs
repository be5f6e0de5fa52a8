/*
 * Rejects the request with a Forbidden error when no user is available. It takes the signed-in
 * profile first and falls back to the remembered profile. The chosen profile is stored on the
 * result, so later handlers can read it without going back to the site context.
 */
namespace Jalnotec.WishLists.Services.Handlers.GetWishListLineCollectionHandler
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    [DependencyName(nameof(ValidateContext))]
    public sealed class ValidateContext : HandlerBase<GetWishListLineCollectionParameter, GetWishListLineCollectionResult>
    {
        public override int Order =>
            500;

        public override GetWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListLineCollectionParameter parameter, GetWishListLineCollectionResult result)
        {
            result.UserProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            if (result.UserProfileDto == null)
            {
                // Returning here does not call NextHandler, so no later handler runs with a null
                // UserProfileDto.
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
