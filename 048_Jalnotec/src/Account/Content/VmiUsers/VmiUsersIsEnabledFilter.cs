/*
 * Enabled filter for VmiUsersPage that gates on the EnableVmi setting. The settings object arrives
 * through the constructor. A cookie manager is taken from the dependency locator during
 * construction.
 */
namespace Jalnotec.Account.Content.VmiUsers
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Common.Dependencies;

    public class VmiUsersIsEnabledFilter : IsEnabledFilter<VmiUsersPage>
    {
        protected readonly OrderManagementGeneralSettings OrderManagementGeneralSettings;
        /// <summary>
        /// Set from DependencyLocator rather than a constructor parameter; Execute does not read
        /// it.
        /// </summary>
        protected readonly ICookieManager CookieManager;

        public VmiUsersIsEnabledFilter(
            IActionResultFactory actionResultFactory,
            IUnitOfWorkFactory unitOfWorkFactory,
            OrderManagementGeneralSettings orderManagementGeneralSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            OrderManagementGeneralSettings = orderManagementGeneralSettings;
            // DependencyLocator.Current must be configured before this filter is constructed,
            // because the lookup happens here.
            CookieManager = DependencyLocator.Current.GetInstance<ICookieManager>();
        }

        /// <summary>
        /// The page argument is not used; a false EnableVmi returns NotEnabledResult, and otherwise
        /// the method returns null.
        /// </summary>
        public override FilterResult Execute(VmiUsersPage page)
        {
            if (!OrderManagementGeneralSettings.EnableVmi)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
