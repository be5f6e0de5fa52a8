/*
 * Deletes customer orders in status Saved whose order date is at or before a cutoff derived from
 * the retention setting, then commits the deletions. The unit of work is taken from the factory
 * once, in the constructor, and every Execute call on this instance reuses it.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    [DependencyName("PurgeSavedOrders")]
    public class JobPostprocessorPurgeSavedOrders : IJobPostprocessor
    {
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

        public JobPostprocessorPurgeSavedOrders(IUnitOfWorkFactory unitOfWorkFactory, ICustomerOrderUtilities customerOrderUtilities, IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.IntegrationGeneralSettings = integrationGeneralSettings;
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.PurgeSavedOrders();
        }

        public void Cancel()
        {
        }

        protected virtual void PurgeSavedOrders()
        {
            // With SavedOrderRetentionDays of 30, the cutoff is the current time minus 30 days; a
            // value of 0 makes every Saved order dated up to now eligible.
            var orderPurgeDate = DateTimeProvider.Current.Now.AddDays(-IntegrationGeneralSettings.SavedOrderRetentionDays);

            var customerOrderRepository = this.UnitOfWork.GetRepository<CustomerOrder>();
            // ToList loads all matches first, so the deletes below never run against a query that
            // is still being read.
            var deleteCustomerOrders = customerOrderRepository.GetTable().Where(co => co.Status.Equals("Saved") && co.OrderDate <= orderPurgeDate).ToList();

            for (var i = deleteCustomerOrders.Count - 1; i >= 0; i--)
            {
                // Each order is only marked for removal here; nothing is written until Save, which
                // runs after the count has been logged.
                customerOrderRepository.Delete(deleteCustomerOrders[i]);
            }

            this.JobLogger.Info($"Purged {deleteCustomerOrders.Count} customer orders.");
            this.UnitOfWork.Save();
        }
    }
}
