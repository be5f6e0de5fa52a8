/*
 * Diagnostics endpoints limited to three roles. They offer autocomplete lookups for products,
 * customers and warehouses, returned as label/value JSON, and helpers for testing pricing
 * services. The helpers share the PricingServices list: LoadPricingServices fills it, and
 * GetProductPrice runs and times each service for one parameter. ComparePricingServices repeats
 * that for every product and keeps only the results where the first two services disagree.
 */
namespace Jalnotec.Catalog.Controllers
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;

	using Jalnotec.Catalog.Models;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Attributes;
    using Jalnotec.WebFramework.Mvc;

	using System.Web.Mvc;

	[AuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Admin", "Administrator" })]
    public class DiagnosticsController : BaseController
	{
		protected readonly IDependencyLocator DependencyLocator;

		public DiagnosticsController(IUnitOfWorkFactory unitOfWorkFactory, IDependencyLocator dependencyLocator)
			: base(unitOfWorkFactory)
		{
            this.DependencyLocator = dependencyLocator;
            // Starts empty, so the pricing helpers see no services until LoadPricingServices runs.
            this.PricingServices = new List<IPricingService>();
        }

		// Matches the term as a substring of the ERP number, ERP description or short description
		// and takes at most 30 rows. A blank short description makes the label fall back to the
		// ERP description.
		public virtual JsonResult AutoCompleteProducts(string term)
		{
			var products = this.UnitOfWork.GetRepository<Product>().GetTable()
				.Where(p => p.ErpNumber.Contains(term) || p.ErpDescription.Contains(term) || p.ShortDescription.Contains(term)).Take(30);

			// No match returns JSON null rather than an empty array, and the customer and
			// warehouse lookups do the same.
			if (products.Any())
			{
				// The projection runs in memory after ToList, so the IsBlank extension is not part
				// of the database query.
				var productResults = products.ToList().Select(p => new { label = p.ShortDescription.IsBlank() ? p.ErpDescription : p.ShortDescription, value = p.Id }).ToList();
				return this.JsonResult(productResults);
			}

			return this.JsonResult(null);
		}

		public virtual JsonResult AutoCompleteCustomers(string term)
		{
			// Ordering by customer number and then by id gives a stable order even when customer
			// numbers repeat.
			var customers = this.UnitOfWork.GetRepository<Customer>()
				.GetTable().Where(c => c.CompanyName.Contains(term) || c.CustomerNumber.Contains(term)).OrderBy(c => c.CustomerNumber).ThenBy(c => c.Id);

			if (customers.Any())
			{
				// Labels are built in memory after ToList, because GetFormattedAddress is an
				// ordinary method.
				var customerResults = customers.ToList().Select(c =>
				        new { label = this.GetFormattedAddress(c), value = c.Id }).ToList();

				return this.JsonResult(customerResults);
			}

			return this.JsonResult(null);
		}

		public virtual JsonResult AutoCompleteWarehouses(string term)
		{
			var warehouses = this.UnitOfWork.GetRepository<Warehouse>().GetTable()
				.Where(w => w.Name.Contains(term));

			if (warehouses.Any())
			{
				var warehouseResults = warehouses.Select(w => new { label = w.Name, value = w.Id }).ToList();
				return this.JsonResult(warehouseResults);
			}

			return this.JsonResult(null);
		}

		// AllowGet lets these JSON results answer GET requests, which MVC otherwise refuses for
		// JSON.
		public JsonResult JsonResult(object data) => new JsonResult { Data = data, JsonRequestBehavior = JsonRequestBehavior.AllowGet };

        protected List<IPricingService> PricingServices { get; set; }

        protected virtual string GetFormattedAddress(Customer formatCustomer)
		{
			// Blank address lines are dropped together with their trailing space: number "C1",
			// company "Co", Address1 "L1", the other lines blank, city "Town" and state "ST" give
			// "C1 Co L1 Town,ST".
			return $"{formatCustomer.CustomerNumber} {formatCustomer.CompanyName} {(formatCustomer.Address1.IsBlank() ? string.Empty : formatCustomer.Address1 + " ")}{(formatCustomer.Address2.IsBlank() ? string.Empty : formatCustomer.Address2 + " ")}{(formatCustomer.Address3.IsBlank() ? string.Empty : formatCustomer.Address3 + " ")}{(formatCustomer.Address4.IsBlank() ? string.Empty : formatCustomer.Address4 + " ")}{formatCustomer.City},{formatCustomer.State}";
		}

		// Gives one result per loaded service, in list order. The timing covers only
		// CalculatePrice, and the service name drops "PricingService" from the type name, so
		// ListPricingService becomes "List".
		protected virtual List<PricingResult> GetProductPrice(PricingServiceParameter pricingParameter)
		{
			var pricingResults = new List<PricingResult>();
			foreach (var pricingService in this.PricingServices)
			{
				var stopwatch = Stopwatch.StartNew();
				var pricingServiceResult = pricingService.CalculatePrice(pricingParameter);
				stopwatch.Stop();

				pricingResults.Add(new PricingResult
				{
					ProductName = this.UnitOfWork.GetRepository<Product>().Get(pricingParameter.ProductId).ErpNumber,
					ProductId = pricingParameter.ProductId.ToString(),
					PricingServiceResult = pricingServiceResult,
					Performance = stopwatch.ElapsedMilliseconds,
					PricingServiceName = pricingService.GetType().Name.Replace("PricingService", string.Empty),
					Qty = pricingParameter.QtyOrdered,
				});
			}

			return pricingResults;
		}

		protected virtual List<PricingResult> ComparePricingServices(PricingTestViewModel pricingTestViewModel)
		{
			// The product id parsed here is overwritten inside the loop, because a single
			// parameter object is reused for every product.
			var pricingParameter = this.PreparePricingServiceParameter(pricingTestViewModel.PricingTestParameters);
			var productIds = this.UnitOfWork.GetRepository<Product>().GetTable().OrderBy(p => p.ErpNumber).ToList();
			var pricingResults = new List<PricingResult>();
			var diffProducts = new List<PricingResult>();
			foreach (var product in productIds)
			{
				pricingParameter.ProductId = product.Id;
				// Clearing on each pass means only the current product's results are compared and
				// kept.
				pricingResults.Clear();
				pricingResults.AddRange(this.GetProductPrice(pricingParameter));

				if (!this.ArePricingResultsEqual(pricingResults))
				{
					diffProducts.AddRange(pricingResults);
				}
			}

			return diffProducts;
		}

		protected virtual bool ArePricingResultsEqual(List<PricingResult> pricingResults)
		{
			// Only the first two results are compared; with fewer than two there is nothing to
			// compare, so they count as equal.
			if (pricingResults.Count < 2)
			{
				return true;
			}

			var firstPricingServiceResult = pricingResults[0].PricingServiceResult;
			var secondPricingServiceResult = pricingResults[1].PricingServiceResult;
			// List and regular unit prices are checked first, and the break tables only when both
			// match.
			if (
				firstPricingServiceResult.UnitListPrice != secondPricingServiceResult.UnitListPrice
				|| firstPricingServiceResult.UnitRegularPrice != secondPricingServiceResult.UnitRegularPrice)
			{
				return false;
			}

			return this.ArePriceBreaksEqual(firstPricingServiceResult.UnitListBreakPrices, secondPricingServiceResult.UnitListBreakPrices)
				   && this.ArePriceBreaksEqual(firstPricingServiceResult.UnitRegularBreakPrices, secondPricingServiceResult.UnitRegularBreakPrices);
		}

		protected virtual bool ArePriceBreaksEqual(IList<ProductPrice> price1, IList<ProductPrice> price2)
		{
			if (price1 == null && price2 == null)
			{
				return true;
			}
			
			// A null list and an empty list count as equal; && binds tighter than ||, so this
			// covers either side being null while the other is empty.
			if (price1 != null && price2 == null && price1.Count == 0 || price1 == null && price2 != null && price2.Count == 0)
			{
				return true;
			}

			if (price1 == null || price2 == null)
			{
				return false;
			}

			if (price1.Count != price2.Count)
			{
				return false;
			}

			// Breaks are compared by position and price only, so the same prices in a different
			// order count as different.
			for (int i = 0; i < price1.Count; i++)
			{
				if (price1[i].Price != price2[i].Price)
				{
					return false;
				}
			}

			return true;
		}

		// ProductId must be a valid Guid or Guid.Parse throws. A blank customer id gives a null
		// bill-to, and a missing pricing date falls back to the current time.
		protected virtual PricingServiceParameter PreparePricingServiceParameter(PricingTestParameters parameters) =>
			new PricingServiceParameter(Guid.Parse(parameters.ProductId))
				{
					Warehouse = parameters.Warehouse,
					PricingDate = parameters.PricingDate ?? DateTimeProvider.Current.Now,
					BillToId = parameters.CustomerId.IsBlank() ? null : (Guid?)Guid.Parse(parameters.CustomerId),
					CurrencyCode = parameters.CurrencyCode,
					UnitOfMeasure = parameters.UnitOfMeasure,
					QtyOrdered = parameters.Qty
				};

		// The default currency comes preselected in the list.
		protected virtual IEnumerable<SelectListItem> GetCurrencyCodes() =>
			this.UnitOfWork.GetRepository<Currency>().GetTable().OrderBy(c => c.CurrencyCode).ToList()
				.Select(c => new SelectListItem { Text = c.CurrencyCode, Value = c.CurrencyCode, Selected = c.IsDefault });

		protected virtual void LoadPricingServices(List<string> serviceNames)
		{
			// With no names, every registered pricing service is appended to the current list.
			// With names, the list is replaced by the services registered under those names, in
			// the given order.
			if (serviceNames == null || !serviceNames.Any())
			{
				this.PricingServices.AddRange(this.DependencyLocator.GetAllInstances<IPricingService>().ToList());
				return;
			}

			this.PricingServices = new List<IPricingService>();
			serviceNames.ForEach(s => this.PricingServices.Add(this.DependencyLocator.GetInstance<IPricingService>(s)));
		}
	}
}
