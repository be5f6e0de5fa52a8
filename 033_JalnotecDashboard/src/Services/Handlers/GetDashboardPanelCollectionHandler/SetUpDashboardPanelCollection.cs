/*
 * Fills in each dashboard entry in the result based on the page type it points at, turning some
 * into counted panels, some into quick links, and the quotes page into both. Execute loads the
 * current user's saved panel positions once, sorted by SortOrder, and passes that list to
 * SetUpPanelDto for every entry. Panel counts come from the cart, requisition and quote services,
 * which are held as Lazy so each is created only when a matching entry appears. The result then
 * goes on to later handlers, leaving the sorting to ApplySort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Dashboard.Services.Dtos;
using Jalnotec.Dashboard.Services.Parameters;
using Jalnotec.Dashboard.Services.Results;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Content;
using Jalnotec.JobQuote.Content;
using Jalnotec.Account.Content;
using Jalnotec.OrderApproval.Content;
using Jalnotec.Requisition.Content;
using Jalnotec.Requisition.Services;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Rfq.Content;
using Jalnotec.Rfq.Services;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Order.Content;

namespace Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler
{
    [DependencyName(nameof(SetUpDashboardPanelCollection))]
    public sealed class SetUpDashboardPanelCollection : HandlerBase<GetDashboardPanelCollectionParameter, GetDashboardPanelCollectionResult>
    {
        private readonly Lazy<ICartService> cartService;
        private readonly IContentHelper contentHelper;
        private readonly Lazy<IQuoteService> quoteService;
        private readonly Lazy<IRequisitionService> requisitionService;

        public SetUpDashboardPanelCollection(IContentHelper contentHelper, Lazy<IRequisitionService> requisitionService, Lazy<IQuoteService> quoteService, Lazy<ICartService> cartService)
        {
            this.contentHelper = contentHelper;
            this.requisitionService = requisitionService;
            this.quoteService = quoteService;
            this.cartService = cartService;
        }

        /// <summary>
        /// Must come before ApplySort (700), which sorts on the IsPanel and Order values this
        /// handler sets.
        /// </summary>
        public override int Order => 600;

        public override GetDashboardPanelCollectionResult Execute(IUnitOfWork unitOfWork, GetDashboardPanelCollectionParameter parameter, GetDashboardPanelCollectionResult result)
        {
            var userProfileDto = SiteContext.Current.UserProfileDto;

            // Fetches only this user's rows. Because they are sorted by SortOrder, if one panel
            // type has several rows, the First match in SetUpPanelDto is the one with the lowest
            // SortOrder.
            var dashboardPanelPositions = unitOfWork.GetRepository<DashboardPanelPosition>()
                                           .GetTable()
                                           .Where(o => o.UserProfile.Id == userProfileDto.Id)
                                           .OrderBy(o => o.SortOrder)
                                           .ToList();

            foreach (var dashboardPanelDto in result.DashboardPanels)
            {
                SetUpPanelDto(dashboardPanelDto, dashboardPanelPositions);
            }

            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Default panel positions, used when the user has no saved DashboardPanelPosition for that
        /// panel type.
        /// </summary>
        public class DashboardPanelSortOrder
        { 
            public const int OrderApprovals = 100;

            public const int Requisitions = 110;

            public const int Orders = 120;

            public const int Invoices = 130;

            public const int BudgetReview=140;

            /// <summary>
            /// This is the lowest default, so without saved positions the quotes panel sorts ahead
            /// of order approvals (100), requisitions (110) and the rest.
            /// </summary>
            public const int RequestForQuote=90;
        }

        /// <summary>
        /// Chooses a branch by exact Type equality, so at most one branch applies, and entries
        /// matching no branch keep their existing values. Quick-link-only branches leave IsPanel,
        /// Order and Count untouched.
        /// </summary>
        private void SetUpPanelDto(DashboardPanelDto dashboardPanelDto, List<DashboardPanelPosition> dashboardPanelPositions)
        {
            if (dashboardPanelDto.Type == typeof(OrderApprovalListPage))
            {
                dashboardPanelDto.PanelType = "OrderApprovals";
                dashboardPanelDto.IsPanel = true;
               
                // Counts carts whose status is AwaitingApproval; only TotalCount is kept.
                dashboardPanelDto.Count = cartService.Value.GetCartCollection(new GetCartCollectionParameter {Status="AwaitingApproval" }).TotalCount;

                // Stored PanelType is matched case-insensitively; for example, a saved row
                // "orderapprovals" with SortOrder 5 gives Order 5, and with no such row the Order
                // is 100.
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("OrderApprovals"))
                        ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("OrderApprovals")).SortOrder
                        : DashboardPanelSortOrder.OrderApprovals;

            }
            else if (dashboardPanelDto.Type == typeof(RequisitionPage))
            {
                dashboardPanelDto.PanelType = "Requisitions";
                dashboardPanelDto.IsPanel = true;
                // Passes a parameter with no properties set, so the count is whatever the service
                // returns for that default request.
                dashboardPanelDto.Count = requisitionService.Value.GetRequisitionCollection(new GetRequisitionCollectionParameter()).TotalCount;
                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("Requisitions"))
                        ? dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("Requisitions")).SortOrder
                        : DashboardPanelSortOrder.Requisitions;
            }
            else if (dashboardPanelDto.Type == typeof(RfqMyQuotesPage))
            {
                dashboardPanelDto.PanelType = "RequestForQuote";
                dashboardPanelDto.IsPanel = true;
                dashboardPanelDto.Count = quoteService.Value.GetQuoteCollection(new GetQuoteCollectionParameter()).TotalCount;

                dashboardPanelDto.Order = dashboardPanelPositions.Any(o => o.PanelType.EqualsIgnoreCase("RequestForQuote")) ?
                    dashboardPanelPositions.First(o => o.PanelType.EqualsIgnoreCase("RequestForQuote")).SortOrder : DashboardPanelSortOrder.RequestForQuote;

                // This is the only page that is both a panel and a quick link, so it shows up in
                // both lists.
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("Quotes");
                // Quick links are numbered 1 to 6 across the branches: Orders, Quotes, Invoices,
                // Addresses, My Jobs, My Saved Payments.
                dashboardPanelDto.QuickLinkOrder = 2;
            }
            else if (dashboardPanelDto.Type == typeof(OrdersPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("Orders");
                dashboardPanelDto.QuickLinkOrder = 1;
            }
            else if (dashboardPanelDto.Type == typeof(InvoicesPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("Invoices");
                dashboardPanelDto.QuickLinkOrder = 3;
            }
            else if (dashboardPanelDto.Type == typeof(MyAccountAddressPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("Addresses");
                dashboardPanelDto.QuickLinkOrder = 4;
            }
            else if (dashboardPanelDto.Type == typeof(MyJobQuotesPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("My Jobs");
                dashboardPanelDto.QuickLinkOrder = 5;
            }
            else if (dashboardPanelDto.Type == typeof(MySavedPaymentsPage))
            {
                dashboardPanelDto.IsQuickLink = true;
                dashboardPanelDto.QuickLinkText = contentHelper.T("My Saved Payments");
                dashboardPanelDto.QuickLinkOrder = 6;
            }
        }

    }
}
