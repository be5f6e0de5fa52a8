/*
 * Builds one budget result per budget calendar of the current bill-to, optionally limited to one
 * fiscal year. It relies on result.BillTo, ShipTo and UserProfile being filled by the
 * ValidateContext handler of the same chain. Each calendar's budget lines come from the budget
 * pipeline's customer budget review. The first calendar that fails ends the loop and returns that
 * error on the collection result. Results already added for earlier calendars stay in
 * GetBudgetResults.
 */
using System;
using System.Linq;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Pipelines;
using Jalnotec.Budget.Services.Pipelines.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Budget.Services.Handlers.GetBudgetCollectionHandler
{
	[DependencyName(nameof(GetBudgetCollection))]
	public sealed class GetBudgetCollection : HandlerBase<GetBudgetCollectionParameter, GetBudgetCollectionResult>
	{
		#region Constructors

		public GetBudgetCollection(IBudgetPipeline budgetPipeline)
		{
			this.budgetPipeline = budgetPipeline;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Order 600 is above ValidateContext's 500 in this chain. This handler dereferences
		/// result.BillTo, which ValidateContext sets.
		/// </summary>
		public override int Order => 600;

		#endregion

		#region Public Methods

		public override GetBudgetCollectionResult Execute(IUnitOfWork unitOfWork, GetBudgetCollectionParameter parameter, GetBudgetCollectionResult result)
		{
			var repository = unitOfWork.GetRepository<BudgetCalendar>();

			// A null FiscalYear matches calendars of every year; a value keeps only calendars of
			// that year. When nothing matches, the loop adds nothing and the chain continues
			// without error.
			foreach (var budgetCalendar in repository.GetTable().Where(o => o.CustomerId == result.BillTo.Id && (!parameter.FiscalYear.HasValue || o.FiscalYear == parameter.FiscalYear.Value)))
			{
				var budgetResult = this.CreateGetBudgetResult(unitOfWork, budgetCalendar, parameter, result);
				if (budgetResult.ResultCode != Core.Services.ResultCode.Success)
				{
					return this.CreateErrorServiceResult(result, budgetResult.SubCode, budgetResult.Message);
				}

				result.GetBudgetResults.Add(budgetResult);
			}

			return this.NextHandler.Execute(unitOfWork, parameter, result);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds the result for one calendar. It asks the pipeline for the customer budget review
		/// of the calendar's fiscal year, for the bill-to and the optional ship-to or user profile.
		/// It then copies calendar and context data onto a new GetBudgetResult. A pipeline failure
		/// is returned as an error on that new result.
		/// </summary>
		internal GetBudgetResult CreateGetBudgetResult(IUnitOfWork unitOfWork, BudgetCalendar budgetCalendar, GetBudgetCollectionParameter parameter, GetBudgetCollectionResult result)
		{
			var budgetResult = new GetBudgetResult();

			var getCustomerBudgetReviewResult = this.budgetPipeline.GetCustomerBudgetReview(
				new GetCustomerBudgetReviewParameter(result.BillTo, budgetCalendar.FiscalYear)
				{
					ShipTo = result.ShipTo,
					UserProfile = result.UserProfile,
					GetBudgetActualAmounts = parameter.GetBudgetActualAmounts,
				});
			if (getCustomerBudgetReviewResult.ResultCode != Core.Services.ResultCode.Success)
			{
				return this.CreateErrorServiceResult(budgetResult, getCustomerBudgetReviewResult.SubCode, getCustomerBudgetReviewResult.Message);
			}

			// Review rows whose StartDate is the default value are dropped, so only periods that
			// have a start date become budget lines.
			budgetResult.BudgetLineCollectionDto = getCustomerBudgetReviewResult.CustomerBudgetReviewDtos.Where(o => o.StartDate != default).ToList();
			budgetResult.BudgetCalendar = budgetCalendar;
			budgetResult.FiscalYear = budgetCalendar.FiscalYear;
			budgetResult.FiscalYearEndDate = budgetCalendar.FiscalYearEndDate;
			// A missing ship-to or user profile becomes Guid.Empty, so these id fields are never
			// left null.
			budgetResult.ShipToId = result.ShipTo?.Id ?? Guid.Empty;
			budgetResult.ShipTo = result.ShipTo;
			budgetResult.UserProfileId = result.UserProfile?.Id ?? Guid.Empty;
			budgetResult.UserProfile = result.UserProfile;
			// When the bill-to has no currency, the default currency of the current website is
			// used.
			budgetResult.Currency = result.BillTo.Currency ?? unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);

			return budgetResult;
		}

		#endregion

		#region Fields

		private readonly IBudgetPipeline budgetPipeline;

		#endregion
	}
}
