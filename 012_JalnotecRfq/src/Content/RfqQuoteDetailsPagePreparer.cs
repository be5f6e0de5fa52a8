/*
 * Sets the quote details page's Name and Title from the quote whose id is in the request's
 * "quoteId" query string value. Prepare asks GetOrderInfo for the order, which reads the id from
 * the current HTTP request and loads it through the unit of work taken once in the constructor.
 * With no id, or no matching order, the page is left as it was.
 */
namespace Jalnotec.Rfq.Content
{
    using System.Web;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content;

    [DependencyName("RfqQuoteDetailsPagePreparer")]
    public class RfqQuoteDetailsPagePreparer : GenericPreparer<RfqQuoteDetailsPage>
    {        
        private readonly IUnitOfWork unitOfWork;

        public RfqQuoteDetailsPagePreparer(
            ITranslationLocalizer translationLocalizer,
            IUnitOfWorkFactory unitOfWorkFactory) : base(translationLocalizer)
        {
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public override void Prepare(RfqQuoteDetailsPage rfqQuoteDetailsPage)
        {
            CustomerOrder orderInfo = this.GetOrderInfo();
            if (orderInfo != null)
            {
                // A "Job" type gives the job label, and any other type, null included, gets the
                // sales label. Name and Title always end up equal.
                rfqQuoteDetailsPage.Name = rfqQuoteDetailsPage.Title = orderInfo.Type == "Job" ? "Job Quote Details" : "Sales Quote Details";
            }
        }

        protected virtual CustomerOrder GetOrderInfo()
        {
            // A missing, empty or whitespace-only id stops here before any repository call.
            if (string.IsNullOrWhiteSpace(HttpContext.Current.Request.QueryString.Get("quoteId")))
            {
                return null;
            }

            IRepository<CustomerOrder> repository = this.unitOfWork.GetRepository<CustomerOrder>();
            CustomerOrder order = repository.Get(HttpContext.Current.Request.QueryString["quoteId"]);

            return order;
        }
    }
}
