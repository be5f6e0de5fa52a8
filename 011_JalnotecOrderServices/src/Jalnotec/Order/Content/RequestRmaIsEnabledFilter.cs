using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Common.Dependencies;
using Jalnotec.Order.SystemSettings;

namespace Jalnotec.Order.Content
{
    /// <summary>
    /// Keys the return request page to the same "RMA_Enabled" setting that controls AllowRma, so
    /// the page and the order view agree.
    /// </summary>
    public class RequestRmaIsEnabledFilter : IsEnabledFilter<RequestRmaPage>
    {
        public RequestRmaIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory)
            : base(actionResultFactory, unitOfWorkFactory)
        {
        }

        protected virtual string WebSiteConfigurationName
        {
            get { return "RMA_Enabled"; }
        }

        public override FilterResult Execute(RequestRmaPage page)
        {
            // This version keeps the website's RMA_Enabled as the order history setting RmaEnabled
            // (OrderHistory_RmaEnabled), which gives the order settings their AllowRma.
            return DependencyLocator.Current.GetInstance<OrderHistorySettings>().RmaEnabled ? null : this.NotEnabledResult();
        }
    }
}
