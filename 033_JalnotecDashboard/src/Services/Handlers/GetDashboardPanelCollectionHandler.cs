/*
 * Builds the dashboard entries for the current user from the visible child pages of the My Account
 * page, then passes the result to the next handler in the chain. Execute turns those pages into
 * DTOs and loads the user's saved panel positions once. SetUpPanelDto then marks known page types
 * as panels with counts, as quick links, or as both. Saved positions override the defaults in
 * DashboardPanelSortOrder. The list is sorted only after every DTO is set up, because the sort
 * keys are written there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Dashboard.Services.Dtos;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Pipelines.Parameters;
using Jalnotec.Invoice.Services;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.OrderApproval.Content;
using Jalnotec.Rfq.Services;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Requisition.Content;
using Jalnotec.Requisition.Services;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Routing;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Invoice.Content;

namespace Jalnotec.Dashboard.Services.Handlers
{
	[DependencyName("GetDashboardsHandler")]
	public class GetDashboardPanelCollectionHandler : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
	{
		protected readonly ICartService CartService;
		protected readonly IContentHelper ContentHelper;
		protected readonly IHandlerFactory HandlerFactory;
		protected readonly IQuoteService QuoteService;
		protected readonly IRequisitionService RequisitionService;
		protected readonly IUrlProvider UrlProvider;

		public GetDashboardPanelCollectionHandler(IHandlerFactory handlerFactory, IContentHelper contentHelper, IRequisitionService requisitionService, IQuoteService quoteService, ICartService cartService, IUrlProvider urlProvider)
		{
			HandlerFactory = handlerFactory;
			ContentHelper = contentHelper;
			RequisitionService = requisitionService;
			QuoteService = quoteService;
			CartService = cartService;
			UrlProvider = urlProvider;
		}

		public override int Order => 500;

		public override GetDashboardPanelCollectionResult Execute(
			IUnitOfWork unitOfWork,
			GetDashboardPanelCollectionParameter parameter,
			GetDashboardPanelCollectionResult result)
		{
			// Stays empty when the My Account page is missing or not set to display, so the result
			// then holds no entries.
			var dashboardPanels = new List<DashboardPanelDto>();
			var getMyAccountPageResult = ContentHelper.GetPage<MyAccountPage>();
			if (getMyAccountPageResult.Page != null && getMyAccountPageResult.DisplayLink)
			{
				// Only child pages of the My Account page are used, and pages flagged
				// ExcludeFromNavigation are dropped before any DTO is built.
				dashboardPanels = ContentHelper.GetChildPagesForVariantKey<ContentPage>(getMyAccountPageResult.Page.VariantKey.Value, false)
					.Where(x => !x.ExcludeFromNavigation)
					.Select(x => new DashboardPanelDto
					{
						Type = x.GetType(),
						Text = x.Title,
						Url = UrlProvider.PrepareUrl(x.Url)
					}).ToList();
			}

			var currentProfile = SiteContext.Current.UserProfile;

			// Loaded once and sorted ascending, so when several saved rows share a panel type,
			// First in SetUpPanelDto takes the one with the lowest SortOrder.
			var dashboardPanelPositions = unitOfWork.GetRepository<DashboardPanelPosition>().GetTable().Where(o => o.UserProfile.Id == currentProfile.Id).OrderBy(o => o.SortOrder).ToList();
			foreach (var dashboardPanelDto in dashboardPanels)
			{
				SetUpPanelDto(dashboardPanelDto, dashboardPanelPositions);
			}

			// Entries with IsPanel false sort ahead of panels. Panels then follow Order, for
			// example RFQ at its default 90 before approvals at 100 and requisitions at 110, with
			// Text breaking ties.
			result.DashboardPanels = dashboardPanels
				.OrderBy(x => x.IsPanel)
				.ThenBy(x => x.Order)
				.ThenBy(x => x.Text)
				.ToList();

			// Returns whatever the next handler returns, with the sorted list already set on the
			// result.
			return NextHandler.Execute(unitOfWork, parameter, result);
		}

        /// <summary>
        /// Matches on the exact runtime type, so a subclass of one of these page types gets no
        /// panel or quick-link settings and keeps only its text and URL. A panel's Order is the
        /// user's saved SortOrder for its PanelType, compared ignoring case, or else the matching
        /// DashboardPanelSortOrder constant. For example, a saved Requisitions row with SortOrder 5
        /// gives 5, and no saved row gives 110.
        /// </summary>
        private void SetUpPanelDto(DashboardPanelDto dashboardPanelDto, List<DashboardPanelPosition> dashboardPanelPositions)
		{
			if (dashboardPanelDto.Type == typeof(OrderApprovalListPage))
            {
                dashboardPanelDto.PanelType = "OrderApprovals";
                dashboardPanelDto.IsPanel = true;
                // Counts carts with status AwaitingApproval, fetched each time the dashboard is
                // built.
                dashboardPanelDto.Count = CartService.GetCartCollection(new GetCartCollectionParameter{ Status = "AwaitingApproval" }).TotalCount;
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("OrderApprovals")) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("OrderApprovals")).SortOrder : DashboardPanelSortOrder.OrderApprovals;
			}
			else if (dashboardPanelDto.Type == typeof(RequisitionPage))
            {
                dashboardPanelDto.PanelType = "Requisitions";
                dashboardPanelDto.IsPanel = true;
                dashboardPanelDto.Count = RequisitionService.GetRequisitionCollection(new GetRequisitionCollectionParameter()).TotalCount;
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("Requisitions")) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("Requisitions")).SortOrder : DashboardPanelSortOrder.Requisitions;
			}
			else if (dashboardPanelDto.Type == typeof(Rfq.Content.RfqMyQuotesPage))
			{
				dashboardPanelDto.PanelType = "RequestForQuote";
				dashboardPanelDto.IsPanel = true;
				// The quotes page is both a panel and a quick link, so it carries both an Order
				// and a QuickLinkOrder.
				dashboardPanelDto.Count = QuoteService.GetQuoteCollection(new GetQuoteCollectionParameter()).TotalCount;
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("RequestForQuote")) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("RequestForQuote")).SortOrder : DashboardPanelSortOrder.RequestForQuote;
                dashboardPanelDto.IsQuickLink = true;
				dashboardPanelDto.QuickLinkText = ContentHelper.T("Quotes");
				dashboardPanelDto.QuickLinkOrder = 2;
			}
			else if (dashboardPanelDto.Type == typeof(Order.Content.OrdersPage))
			{
				// Quick links are numbered 1 to 5 in the order Orders, Quotes, Invoices,
				// Addresses, My Jobs, and their text goes through ContentHelper.T.
				dashboardPanelDto.IsQuickLink = true;
				dashboardPanelDto.QuickLinkText = ContentHelper.T("Orders");
				dashboardPanelDto.QuickLinkOrder = 1;
			}
			else if (dashboardPanelDto.Type == typeof(InvoicesPage))
			{
				dashboardPanelDto.IsQuickLink = true;
				dashboardPanelDto.QuickLinkText = ContentHelper.T("Invoices");
				dashboardPanelDto.QuickLinkOrder = 3;
			}
			else if (dashboardPanelDto.Type == typeof(Account.Content.MyAccountAddressPage))
			{
				dashboardPanelDto.IsQuickLink = true;
				dashboardPanelDto.QuickLinkText = ContentHelper.T("Addresses");
				dashboardPanelDto.QuickLinkOrder = 4;
			}
			else if (dashboardPanelDto.Type == typeof(JobQuote.Content.MyJobQuotesPage))
			{
				dashboardPanelDto.IsQuickLink = true;
				dashboardPanelDto.QuickLinkText = ContentHelper.T("My Jobs");
				dashboardPanelDto.QuickLinkOrder = 5;
			}
		}

		// Panel Sort Order for Default Panels
		public class DashboardPanelSortOrder
		{
			/// <summary>
			/// Defaults used when the user has no saved position for a panel; lower values sort
			/// first.
			/// </summary>
			public const int RequestForQuote = 90;
			public const int OrderApprovals = 100;
			public const int Requisitions = 110;
			public const int Orders = 120;
			public const int Invoices = 130;
			public const int BudgetReview = 140;
		}
	}
}
