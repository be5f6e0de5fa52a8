/*
 * Changes the session currency when the request names one other than the current currency. It then
 * flags the result so UpdateCart runs and knows the change was a currency change.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.Account.Services.Handlers.UpdateSessionHandler
{
	[DependencyName("SetCurrency")]
	public sealed class SetCurrency : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
	{
		private readonly ISiteContextService siteContextService;

		public SetCurrency(ISiteContextServiceFactory siteContextServiceFactory)
		{
			this.siteContextService = siteContextServiceFactory.GetSiteContextService();
		}

		public override int Order => 1000;

		public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
		{
			// A blank id, or one whose text equals the current currency's Id.ToString(), skips to
			// the next handler without a database read.
			if (parameter.CurrencyId.IsBlank() || parameter.CurrencyId == SiteContext.Current.CurrencyDto.Id.ToString())
			{
				return this.NextHandler.Execute(unitOfWork, parameter, result);
			}

			// An id that matches no Currency row ends the chain with a NotFound error and leaves
			// the session currency unchanged.
			var currency = unitOfWork.GetRepository<Currency>().Get(parameter.CurrencyId);
			if (currency == null)
			{
				return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "Currency"));
			}

			siteContextService.SetCurrency(currency.Id);
			result.CurrencyWasUpdated = true;
			// UpdateCart treats CurrencyWasUpdated as a reason to keep the order-for-approval
			// cookie.
			result.UpdateCart = true;
			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}
	}
}
