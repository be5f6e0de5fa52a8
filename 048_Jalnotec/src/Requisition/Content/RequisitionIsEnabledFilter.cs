/*
 * Gates the requisition page on the Enabled flag of the injected requisitions settings.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Requisition.Content
{
    public class RequisitionIsEnabledFilter : IsEnabledFilter<RequisitionPage>
    {
        protected readonly RequisitionsSettings RequisitionsSettings;

        public RequisitionIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, RequisitionsSettings requisitionsSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.RequisitionsSettings = requisitionsSettings;
        }

        /// <summary>
        /// Returns the not-enabled result when requisitions are switched off; otherwise it returns
        /// null and produces no result of its own.
        /// </summary>
        public override FilterResult Execute(RequisitionPage page)
        {
            if (!this.RequisitionsSettings.Enabled)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
