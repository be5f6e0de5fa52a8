/*
 * Resolves the budget for exactly one fiscal year. It calls the budget collection service with the
 * year, the ship-to id, the user profile id and the actual-amount flag. Service errors pass
 * through unchanged. Zero or several results become a ContextNotSet Not_Found error. The single
 * match replaces the incoming result before the next handler runs.
 */
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetHandler
{
	[DependencyName(nameof(GetBudget))]
	public sealed class GetBudget : HandlerBase<GetBudgetParameter, GetBudgetResult>
	{
		#region Constructors

		public GetBudget(IBudgetService budgetService)
		{
			this.budgetService = budgetService;
		}

		#endregion

		#region Properties

		public override int Order => 500;

		#endregion

		#region Public Methods

		public override GetBudgetResult Execute(IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
		{
			var getBudgetCollectionResult = this.budgetService.GetBudgetCollection(
				new GetBudgetCollectionParameter
				{
					FiscalYear = parameter.FiscalYear,
					ShipToId = parameter.ShipToId,
					UserProfileId = parameter.UserProfileId,
					GetBudgetActualAmounts = parameter.GetBudgetActualAmounts,
				});
			if (getBudgetCollectionResult.ResultCode != Core.Services.ResultCode.Success)
			{
				return this.CreateErrorServiceResult(result, getBudgetCollectionResult.SubCode, getBudgetCollectionResult.Message);
			}

			// The year is always passed as a value, so the collection is already filtered to that
			// year. Even so, both no match and several calendars for that year fail here.
			if (getBudgetCollectionResult.GetBudgetResults.Count != 1)
			{
				return this.CreateErrorServiceResult(result, Core.Services.SubCode.ContextNotSet, string.Format(MessageProvider.Current.Not_Found, "Budget"));
			}

			result = getBudgetCollectionResult.GetBudgetResults.First();

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		#endregion

		#region Fields

		private readonly IBudgetService budgetService;

		#endregion
	}
}
