/*
 * Declares the contract for quote helpers, covering quote viewing rights, salesperson lookup,
 * calculation methods and per-line quote pricing. Its shape lets it be registered and resolved as
 * a dependency.
 */
using System.Collections.Generic;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Rfq.Services.Dtos;
using Jalnotec.Rfq.Services.Results;

using System;
namespace Jalnotec.Rfq.Services.Handlers.Interfaces
{
	public interface IQuoteHelper : IDependency
	{
		bool CanUserViewQuote(IUnitOfWork unitOfWork, Guid quoteId);

		string GetDisplayName(UserProfile userProfile);

		void ClearCurrentQuote(OrderLineRfq quote);

		IList<GetQuoteLineResult> GetQuoteLineResultCollection(IUnitOfWork unitOfWork, GetQuoteResult result);

		IList<CalculationMethodDto> GetCalculationMethods(IUnitOfWork unitOfWork, Salesperson salesperson);

		Salesperson GetSalespersonForQuote(IUnitOfWork unitOfWork, CustomerOrder quote);

		bool CurrentUserCanApproveOrder();

		Salesperson GetDefaultSalesperson(IUnitOfWork unitOfWork);

		/// <summary>
		/// Fills the line's PricingRfq only when the result carries calculation methods.
		/// </summary>
		GetQuoteLineResult GetQuoteLineResult(IUnitOfWork unitOfWork, GetQuoteResult result, GetCartLineResult cartLineResult);
	}
}
