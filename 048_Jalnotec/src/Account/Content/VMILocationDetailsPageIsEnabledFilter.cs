/*
 * Enabled filter for VMILocationDetailsPage that gates the page on the EnableVmi order management
 * setting. The settings object arrives through the constructor. The two framework dependencies go
 * to the IsEnabledFilter base.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    public class VMILocationDetailsPageIsEnabledFilter : IsEnabledFilter<VMILocationDetailsPage>
    {
        /// <summary>
        /// Settings instance supplied at construction and read on each Execute call.
        /// </summary>
        protected readonly OrderManagementGeneralSettings OrderManagementGeneralSettings;

        public VMILocationDetailsPageIsEnabledFilter(
            IActionResultFactory actionResultFactory,
            IUnitOfWorkFactory unitOfWorkFactory,
            OrderManagementGeneralSettings orderManagementGeneralSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            OrderManagementGeneralSettings = orderManagementGeneralSettings;
        }

        /// <summary>
        /// The page argument is not read; when EnableVmi is false the base class's NotEnabledResult
        /// is returned, and otherwise null.
        /// </summary>
        public override FilterResult Execute(VMILocationDetailsPage page)
        {
            if (!OrderManagementGeneralSettings.EnableVmi)
            {
                return this.NotEnabledResult();
            }

            return null;
        }
    }
}
