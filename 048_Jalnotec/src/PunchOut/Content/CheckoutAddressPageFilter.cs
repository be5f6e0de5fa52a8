using Jalnotec.Cart.Content;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.WebFramework.Content;
using System.Web.Mvc;

namespace Jalnotec.PunchOut.Content
{
    /// <summary>
    /// Sends a PunchOut buyer from the address page back to the requisition, so ship-to and bill-to
    /// are never edited here.
    /// </summary>
    [DependencyOrder(100)]
    public class CheckoutAddressPageFilter : IFilter<CheckoutAddressPage>
    {
        protected readonly IPunchOutPipeline PunchOutPipeline;

        public CheckoutAddressPageFilter(IPunchOutPipeline punchOutPipeline)
        {
            this.PunchOutPipeline = punchOutPipeline;
        }

        public FilterResult Execute(CheckoutAddressPage page)
        {
            // If user came via PunchOut, disallow user to change the ship to/bill to address by redirecting the user to PO Requisition (CheckoutReview) page
            var response = this.PunchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());

            // A null session means ordinary storefront browsing, so returning null lets the page
            // render as usual.
            if (response.PunchOutSession != null)
            {
                return new FilterResult { ReplacementAction = new RedirectResult("/api/v1/punchOut/porequisition") };
            }

            return null;
        }
    }
}
