/*
 * Fills in dashboard entry details for the current user: which entries are panels, their item
 * counts and positions, and which are quick links with fixed labels and order. Execute loads the
 * user's saved DashboardPanelPosition rows once, sorted by SortOrder, then passes every DTO in the
 * result through SetUpPanelDto before calling the next handler. SetUpPanelDto chooses its changes
 * by comparing the DTO's Type to known content page types, and entries whose Type matches none are
 * left as they came. The three services are Lazy, so each is resolved only when a matching page
 * type is met.
 */
using System.Collections.Generic;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Dashboard.Model;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.OrderApproval.Content;
using Jalnotec.Requisition.Content;
using Jalnotec.Requisition.Services;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Rfq.Content;
using Jalnotec.Rfq.Services;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.WebFramework.Content.Interfaces;
using System;
using System.Linq;

namespace Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler
{
    [DependencyName("SetUpDashboardPanelCollection")]
    public sealed class SetUpDashboardPanelCollection : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
    {
        /// <summary>
        /// Used only to translate the quick link labels.
        /// </summary>
        private readonly IContentHelper _contentHelper;
        private readonly Lazy<IRequisitionService> _requisitionService;
        private readonly Lazy<IQuoteService> _quoteService;
        private readonly Lazy<ICartService> _cartService;

        public SetUpDashboardPanelCollection(
            IContentHelper contentHelper,
            Lazy<IRequisitionService> requisitionService,
            Lazy<IQuoteService> quoteService,
            Lazy<ICartService> cartService)
        {
            _contentHelper = contentHelper;
            _requisitionService = requisitionService;
            _quoteService = quoteService;
            _cartService = cartService;
        }

        public override int Order => 600;

        public override GetDashboardPanelCollectionResult Execute(IUnitOfWork unitOfWork, GetDashboardPanelCollectionParameter parameter, GetDashboardPanelCollectionResult result)
        {
            // Requires a current user profile, since its Id filters the query below.
            var userProfile = SiteContext.Current.UserProfileDto;

            // Materialised once here so the Any and First lookups in SetUpPanelDto run over an
            // in-memory list.
            var orderedPanelPositions = unitOfWork.GetRepository<DashboardPanelPosition>().GetTable().Where(o => o.UserProfile.Id == userProfile.Id).OrderBy(o => o.SortOrder).ToList();

            foreach (var panel in result.DashboardPanels)
            {
                SetUpPanelDto(panel, orderedPanelPositions);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// The if blocks are not chained with else, but a DTO has a single Type, so at most one
        /// block applies.
        /// </summary>
        private void SetUpPanelDto(Services.Dtos.DashboardPanelDto dashboardPanelDto, List<DashboardPanelPosition> dashboardPanelPositions)
        {
            if (dashboardPanelDto.Type == typeof(OrderApprovalListPage))
            {
                dashboardPanelDto.PanelType = DashboardPanelType.OrderApprovals;
                dashboardPanelDto.IsPanel = true;
                // Count is the TotalCount of carts with status AwaitingApproval returned by the
                // cart service.
                dashboardPanelDto.Count = _cartService.Value.GetCartCollection(
                    new GetCartCollectionParameter
                    {
                        Status = "AwaitingApproval"
                    }).TotalCount;
                // A saved position whose PanelType equals OrderApprovals ignoring case overrides
                // the default; because the list is ordered by SortOrder, First picks the lowest
                // SortOrder if several match. With none saved, Order is 100.
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.OrderApprovals)) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.OrderApprovals)).SortOrder : DashboardPanelSortOrder.OrderApprovals;
            }

            if (dashboardPanelDto.Type == typeof(RequisitionPage))
            {
                dashboardPanelDto.PanelType = DashboardPanelType.Requisitions;
                dashboardPanelDto.IsPanel = true;
                // The count uses a default GetRequisitionCollectionParameter with no filters set
                // here.
                dashboardPanelDto.Count = _requisitionService.Value.GetRequisitionCollection(new GetRequisitionCollectionParameter()).TotalCount;
                // Same rule as above: a saved row with PanelType "requisitions" and SortOrder 5
                // gives Order 5, otherwise 110.
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.Requisitions)) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.Requisitions)).SortOrder : DashboardPanelSortOrder.Requisitions;
            }

            if (dashboardPanelDto.Type == typeof(RfqMyQuotesPage))
            {
                dashboardPanelDto.PanelType = DashboardPanelType.RequestForQuote;
                dashboardPanelDto.IsPanel = true;
                dashboardPanelDto.Count = _quoteService.Value.GetQuoteCollection(new GetQuoteCollectionParameter()).TotalCount;
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.RequestForQuote)) ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase(DashboardPanelType.RequestForQuote)).SortOrder : DashboardPanelSortOrder.RequestForQuote;

                // This is the one page type that is both a panel and a quick link, second in quick
                // link order.
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("Quotes");
                dashboardPanelDto.QuickLinkOrder = 2;
            }

            // The entries from here on become quick links only; QuickLinkOrder runs 1 to 6 across
            // Orders, Quotes, Invoices, Addresses, My Jobs and My Saved Payments.
            if (dashboardPanelDto.Type == typeof(Order.Content.OrdersPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("Orders");
                dashboardPanelDto.QuickLinkOrder = 1;
            }

            if (dashboardPanelDto.Type == typeof(Invoice.Content.InvoicesPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("Invoices");
                dashboardPanelDto.QuickLinkOrder = 3;
            }

            if (dashboardPanelDto.Type == typeof(Account.Content.MyAccountAddressPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("Addresses");
                dashboardPanelDto.QuickLinkOrder = 4;
            }

            if (dashboardPanelDto.Type == typeof(JobQuote.Content.MyJobQuotesPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("My Jobs");
                dashboardPanelDto.QuickLinkOrder = 5;
            }

            if (dashboardPanelDto.Type == typeof(Account.Content.MySavedPaymentsPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = _contentHelper.T("My Saved Payments");
                dashboardPanelDto.QuickLinkOrder = 6;
            }
        }

        /// <summary>
        /// Default panel Order values used when the user has no saved position; RequestForQuote's
        /// 90 is the lowest, so it sorts first among panels by default.
        /// </summary>
        public class DashboardPanelSortOrder
        {
            public const int RequestForQuote = 90;
            public const int OrderApprovals = 100;
            public const int Requisitions = 110;
            public const int Orders = 120;
            public const int Invoices = 130;
            public const int BudgetReview = 140;
        }
    }
}
