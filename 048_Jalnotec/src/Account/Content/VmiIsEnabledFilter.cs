/*
 * Enabled filter bound to the abstract VmiPage that gates on the EnableVmi setting. The settings
 * object is injected through the constructor. A cookie manager is also obtained from the
 * dependency locator when the filter is constructed.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Common.Dependencies;

    public class VmiIsEnabledFilter : IsEnabledFilter<VmiPage>
    {
        protected readonly OrderManagementGeneralSettings OrderManagementGeneralSettings;
        /// <summary>
        /// Filled from DependencyLocator rather than a constructor parameter; Execute does not read
        /// it.
        /// </summary>
        protected readonly ICookieManager CookieManager;

        public VmiIsEnabledFilter(
            IActionResultFactory actionResultFactory,
            IUnitOfWorkFactory unitOfWorkFactory,
            OrderManagementGeneralSettings orderManagementGeneralSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            OrderManagementGeneralSettings = orderManagementGeneralSettings;
            // Resolved through DependencyLocator.Current, so the locator must already be
            // configured when this filter is constructed.
            CookieManager = DependencyLocator.Current.GetInstance<ICookieManager>();
        }

        /// <summary>
        /// The page argument is not read; the result is NotEnabledResult when EnableVmi is false,
        /// and null otherwise.
        /// </summary>
        public override FilterResult Execute(VmiPage page)
        {
            if (!OrderManagementGeneralSettings.EnableVmi)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
