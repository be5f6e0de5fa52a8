using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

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

        protected override string WebSiteConfigurationName
        {
            get { return "RMA_Enabled"; }
        }
    }
}
