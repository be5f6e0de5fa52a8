/*
 * Duplicates ConfigurationOption entities by passing each one through the copy service that the
 * factory supplies for that type. Both Execute overloads load the entity by key from the shared
 * unit of work's repository and hand it to Copy. The single-key form reports the copy's sequence
 * and name in a success message. The multi-key form copies every selected key in turn and only
 * tells the client to reload the entity.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.AdminActions
{
	public class CopyConfigurationOptionAction : BaseAdminAction<ConfigurationOption>
	{
		#region Constructors

		public CopyConfigurationOptionAction(IUnitOfWorkFactory unitOfWorkFactory, ICopyServiceFactory copyServiceFactory)
		{
			// The unit of work is taken once here, so both overloads and every key in a batch read
			// through this one instance.
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.CopyServiceFactory = copyServiceFactory;
		}

		#endregion

		#region Properties

		public override string Name
		{
			get { return "CopyConfigurationOptionAction"; }
		}

		protected readonly IUnitOfWork UnitOfWork;

		protected readonly ICopyServiceFactory CopyServiceFactory;

		#endregion

		public override AdminActionReturnModel Execute(Guid key)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOption>();

			var entity = this.UnitOfWork.GetRepository<ConfigurationOption>().Get(key);

			var copy = copyService.Copy(entity);

			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ShowSuccessMessage},
				Message = string.Format("Successfully copied configuration option. The new option sequence is {0} and name is {1}.", copy.Sequence, copy.Name)
			};
		}

		public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
		{
			var copyService = this.CopyServiceFactory.GetCopyService<ConfigurationOption>();

			// An empty key list copies nothing but still returns ReloadEntity.
			foreach (var key in selectedEntityKeys)
			{
				var entity = this.UnitOfWork.GetRepository<ConfigurationOption>().Get(key);

				// The returned copy is not used, which is why the batch result carries no message.
				copyService.Copy(entity);
			}

			return new AdminActionReturnModel
			{
				Actions = new List<AdminActionReturnAction> {AdminActionReturnAction.ReloadEntity}
			};
		}
	}
}
