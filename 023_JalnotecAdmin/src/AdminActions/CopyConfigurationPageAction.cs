/*
 * Duplicates ConfigurationPage entities by loading each one by key and passing it to the copy
 * service created for ConfigurationPage. All lookups go through one unit of work obtained in the
 * constructor. A single copy reports the new page number and title. A batch copies each selected
 * key and returns only a ReloadEntity action.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.AdminActions
{
	public class CopyConfigurationPageAction : BaseAdminAction<ConfigurationPage>
	{
		#region Constructors

		public CopyConfigurationPageAction(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
		{
			// The unit of work is created once, so every page lookup by this action shares it.
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.CopyServiceFactory = copyServiceFactory;
		}

		#endregion

		#region Properties

		public override string Name
		{
			get { return "CopyConfigurationPageAction"; }
		}

		protected readonly IUnitOfWork UnitOfWork;

		protected readonly ICopyServiceFactory CopyServiceFactory;

		#endregion

		public override AdminActionReturnModel Execute(Guid key)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationPage>();

			var entity = this.UnitOfWork.GetRepository<ConfigurationPage>().Get(key);

			var copy = copyService.Copy(entity);

			// The page number and title come from the returned copy, not from the source page.
			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ShowSuccessMessage},
				Message = string.Format("Successfully copied configuration page. The new page number is {0} and title is {1}.", copy.PageNumber, copy.PageTitle)
			};
		}

		public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationPage>();

			// Each key is fetched and copied individually, and the copies are discarded, so the
			// response has no per-page detail.
			foreach (var key in selectedEntityKeys)
			{
				var entity = this.UnitOfWork.GetRepository<ConfigurationPage>().Get(key);

				copyService.Copy(entity);
			}

			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ReloadEntity}
			};
		}
	}
}
