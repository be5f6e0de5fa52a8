/*
 * Defines the budget management content page and the pieces around it. These are the page type
 * with its CSS class, and a creator that builds the page under the My Account page with three
 * widgets. They also include a role-based authorization filter, an enable filter tied to a system
 * setting, and the BudgetView widget, which carries enforcement level names and a saved-changes
 * message.
 */
using System.Collections.Generic;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Filters;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.TypeExtensionMethods;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.ContentLibrary.ContentFields;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.Budget.Content
{
	public class BudgetPage : AuthenticatedContentPage, ICreatableContent
	{
		protected override string DefaultCssClass
		{
			get
			{
				return "ma-budget-management bm-setup";
			}
		}
	}

	public class BudgetPageCreator : AbstractContentCreator<BudgetPage>
	{
		protected override BudgetPage Create()
		{
			// The timestamp is taken once, so the page and all three widgets are saved with the
			// same date.
			var importDate = DateTimeProvider.Current.Now;

			// The page gets MyAccountPage as its parent type and is saved before any widget is
			// initialized against it.
			BudgetPage budgetPage = this.InitializePageWithParentType<BudgetPage>(typeof(MyAccountPage));
			budgetPage.Name = budgetPage.Title = "Budget Management";
			budgetPage.Url = "/MyAccount/Budget";
			this.SaveItem(budgetPage, importDate);

			Breadcrumb breadcrumbWidget = this.InitializeWidget<Breadcrumb>("Content", budgetPage);
			this.SaveItem(breadcrumbWidget, importDate);

			PageTitle pageTitleWidget = this.InitializeWidget<PageTitle>("Content", budgetPage);
			this.SaveItem(pageTitleWidget, importDate);

			// The AllowedParents attribute on BudgetView permits only BudgetPage as its parent.
			BudgetView budgetView = this.InitializeWidget<BudgetView>("Content", budgetPage);
			this.SaveItem(budgetView, importDate);

			return budgetPage;
		}
	}

	public class BudgetPageIsAuthorizedFilter : IsAuthorizedFilter<BudgetPage>
	{
		public BudgetPageIsAuthorizedFilter(IActionResultFactory actionResultFactory, IAuthenticationService authenticationService, IUserProfileUtilities userProfileUtilities)
			: base(actionResultFactory, authenticationService, userProfileUtilities)
		{
		}

		/// <summary>
		/// Administrator is the only allowed role and Requisitioner the only disallowed one. Each
		/// getter builds a new list on every call, so a caller that changes the list does not
		/// affect later reads.
		/// </summary>
		public override IList<string> RolesAllowed
		{
			get { return new List<string>( 1) { "Administrator" }; }
		}

		public override IList<string> RolesDisallowed
		{
			get { return new List<string>(1) { "Requisitioner" }; }
		}

		public override bool DisplayLinkForRememberedUser
		{
			get
			{
				return true;
			}
		}
	}

	[DependencyName("IsEnabled")]
	public class BudgetPageIsEnabledFilter : IsEnabledFilter<BudgetPage>
	{
		protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;

		public BudgetPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings)
			: base(actionResultFactory, unitOfWorkFactory)
		{
			this.BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
		}

		/// <summary>
		/// Returns the not-enabled result when the budget management setting is off, and null
		/// otherwise.
		/// </summary>
		public override FilterResult Execute(BudgetPage page)
		{
			if (!this.BudgetsAndOrderApprovalSettings.BudgetManagementEnabled)
			{
				return this.NotEnabledResult();
			}

			return null;
		}
	}

	[AllowedParents(new[] { typeof(BudgetPage) })]
	public class BudgetView : ContentWidget
	{
		// These four properties give the widget's view BudgetEnforcementLevel member names as
		// strings; for example, None becomes "None".
		public virtual string NoneBudgetEnforcementLevel
		{
			get { return BudgetEnforcementLevel.None.ToString(); }
		}

		public virtual string ShipToBudgetEnforcementLevel
		{
			get { return BudgetEnforcementLevel.ShipTo.ToString(); }
		}

		public virtual string CustomerBudgetEnforcementLevel
		{
			get { return BudgetEnforcementLevel.Customer.ToString(); }
		}

		public virtual string UserBudgetEnforcementLevel
		{
			get { return BudgetEnforcementLevel.User.ToString(); }
		}

		[RichTextContentField(SortOrder = 0, IsRequired = true)]
		public virtual string ChangesSavedMesage
		{
			// The getter and setter must use the same key string. The default HTML is returned
			// until a value is set.
			get { return this.GetValue<string>("ChangesSavedMesage", @"<span>Your changes were saved successfully.</span>", FieldType.Contextual); }
			set { this.SetValue("ChangesSavedMesage", value, FieldType.Contextual); }
		}
	}
}
