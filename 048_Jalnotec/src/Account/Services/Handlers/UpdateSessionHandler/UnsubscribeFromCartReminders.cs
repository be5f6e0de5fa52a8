/*
 * Handles a cart-reminder unsubscribe link. Given a user name and a token, it verifies the token
 * for that user and opts every profile sharing the user's email out of abandoned-cart emails. It
 * does not use the signed-in session. It records the email on the result.
 */
using System;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("UnsubscribeFromCartReminders")]
	public sealed class UnsubscribeFromCartReminders : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly Lazy<IAuthenticationService> _authenticationService;

		public UnsubscribeFromCartReminders(Lazy<IAuthenticationService> authenticationService)
		{
			this._authenticationService = authenticationService;
		}

		public override int Order => 1450;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			// Both the token and the user name are required. If either is blank the step is
			// skipped rather than failing.
			if (parameter.CartReminderUnsubscribeToken.IsBlank() || parameter.UserName.IsBlank())
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			var userProfile = unitOfWork.GetTypedRepository<IUserProfileRepository>().GetByNaturalKey(parameter.UserName);
			if (userProfile == null)
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.UserNotFound, MessageProvider.Current.User_Not_Found);
			}

			// The token is verified against the fixed purpose string "cartReminderUnsubscribe". A
			// failed check returns CartReminderUnsubscribeLinkInvalid.
			if (!this._authenticationService.Value.VerifyPermanentUserToken(userProfile.UserName, "cartReminderUnsubscribe", parameter.CartReminderUnsubscribeToken))
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.CartReminderUnsubscribeLinkInvalid, MessageProvider.Current.UpdateAccountInfo_Unable_To_Unsubscribe_From_Cart_Reminders);
			}

			result.CartReminderUnsubscribeEmail = userProfile.Email;

			// The opt-out is applied by email, not by user. For example, two accounts sharing one
			// address both get EmailOptOutAbandonedCart set on their tracked entities.
			foreach (var userProfile1 in unitOfWork.GetTypedRepository<IUserProfileRepository>().GetCollectionByEmail(userProfile.Email))
			{
				userProfile1.EmailOptOutAbandonedCart = true;
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
