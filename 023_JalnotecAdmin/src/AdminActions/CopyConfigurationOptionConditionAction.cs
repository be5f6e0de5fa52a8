/*
 * Duplicates ConfigurationOptionCondition entities through the type-specific copy service from the
 * factory. Each Execute looks the entity up by Guid in the repository of a unit of work created at
 * construction and passes it to Copy. One key gives a success message naming the new condition's
 * sequence. Several keys are copied one after another, and the client is asked only to reload the
 * entity.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.AdminActions
{
	public class CopyConfigurationOptionConditionAction : BaseAdminAction<ConfigurationOptionCondition>
	{
		#region Constructors

		public CopyConfigurationOptionConditionAction(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
		{
			// The unit of work is resolved once per action instance and reused for every lookup
			// made by either Execute overload.
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.CopyServiceFactory = copyServiceFactory;
		}

		#endregion

		#region Properties

		public override string Name
		{
			get { return "CopyConfigurationOptionConditionAction"; }
		}

		protected readonly IUnitOfWork UnitOfWork;

		protected readonly ICopyServiceFactory CopyServiceFactory;

		#endregion

		public override AdminActionReturnModel Execute(Guid key)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOptionCondition>();

			// The lookup result goes straight to Copy without a null check.
			var entity = this.UnitOfWork.GetRepository<ConfigurationOptionCondition>().Get(key);

			var copy = copyService.Copy(entity);

			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ShowSuccessMessage},
				Message = string.Format("Successfully copied configuration option condition. The new condition sequence is {0}.", copy.Sequence)
			};
		}

		public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOptionCondition>();

			// Keys are processed in the order given, and an empty sequence still produces the
			// ReloadEntity response.
			foreach (var key in selectedEntityKeys)
			{
				var entity = this.UnitOfWork.GetRepository<ConfigurationOptionCondition>().Get(key);

				copyService.Copy(entity);
			}

			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ReloadEntity}
			};
		}
	}
}
