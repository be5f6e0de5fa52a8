/*
 * Resolves the current user for the wish list collection request and stores it on the result. If
 * nobody is signed in, it falls back to the remembered user. It stops the pipeline with a
 * Forbidden error when no user is found, unless the request asks only for the static list.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.Attributes;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
	[DependencyName("ValidateContext")]
	public sealed class ValidateContext : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
	{
		public override int Order
		{
			get
			{
				return 500;
			}
		}

		public override GetWishListCollectionResult Execute(
			IUnitOfWork unitOfWork,
			GetWishListCollectionParameter parameter,
			GetWishListCollectionResult result)
		{
			result.UserProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;

			// A static-list request continues even with a null user, so the result can reach later
			// handlers without one.
			if (!parameter.GetStaticList && result.UserProfileDto == null)
			{
				// Returning here skips NextHandler, so no later handler in the pipeline runs.
				return CreateErrorServiceResult<GetWishListCollectionResult>(
					result,
					SubCode.Forbidden,
					MessageProvider.Current.Forbidden);
			}

			return NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
