/*
 * Gives real-time inventory connectors a shared base: subclasses must supply GetInventory and may
 * override the cart lookup, which by default returns an empty result. They can also resolve the
 * integration connection chosen in RealTimeInventorySettings through a unit of work.
 */
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.ExternalInventoryService;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Data.Entities;
using Jalnotec.RealTimeInventory.SystemSettings;

namespace Jalnotec.RealTimeInventory.Services
{
    public abstract class ExternalInventoryServiceBase : IExternalInventoryService
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly RealTimeInventorySettings RealTimeInventorySettings;

        protected ExternalInventoryServiceBase(IUnitOfWorkFactory unitOfWorkFactory, RealTimeInventorySettings realTimeInventorySettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.RealTimeInventorySettings = realTimeInventorySettings;
        }

        public abstract GetInventoryResult GetInventory(GetInventoryParameter productInventoryParameter);

        /// <summary>
        /// A blank ConnectionId returns null without touching the database, so overrides and
        /// callers must handle a missing connection. Otherwise the record is loaded by that id from
        /// a newly obtained unit of work's repository.
        /// </summary>
        protected virtual IntegrationConnection GetIntegrationConnection()
        {
            if (this.RealTimeInventorySettings.ConnectionId.IsBlank())
            {
                return null;
            }

            return this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<IntegrationConnection>().Get(this.RealTimeInventorySettings.ConnectionId);
        }

        public virtual GetCartInventoryResult GetCartInventory(GetCartInventoryParameter cartInventoryParameter) {
            return new GetCartInventoryResult();
        }
    }
}
