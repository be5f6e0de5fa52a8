/*
 * Enabled filter for VmiDashboardPage that depends only on the EnableVmi order management setting.
 * The settings object is injected through the constructor, and the remaining dependencies go to
 * the base.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    public class VmiDashboardPageIsEnabledFilter : IsEnabledFilter<VmiDashboardPage>
    {
        /// <summary>
        /// Injected settings instance, read on every Execute call.
        /// </summary>
        protected readonly OrderManagementGeneralSettings OrderManagementGeneralSettings;

        public VmiDashboardPageIsEnabledFilter(
            IActionResultFactory actionResultFactory,
            IUnitOfWorkFactory unitOfWorkFactory,
            OrderManagementGeneralSettings orderManagementGeneralSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            OrderManagementGeneralSettings = orderManagementGeneralSettings;
        }

        /// <summary>
        /// The page argument is not used; NotEnabledResult is returned when EnableVmi is false, and
        /// null otherwise.
        /// </summary>
        public override FilterResult Execute(VmiDashboardPage page)
        {
            if (!OrderManagementGeneralSettings.EnableVmi)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
