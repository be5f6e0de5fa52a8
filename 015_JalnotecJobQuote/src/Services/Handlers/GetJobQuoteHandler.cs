/*
 * Loads a single job quote for display and for release ordering. It checks view permission,
 * fetches the cart and its line results through the cart service, and maps both onto job-quote
 * result types before rejecting anything that is not of type "Job". For accepted quotes it then
 * sets editability and the currency, and builds a map from each quote line id to the quantity
 * already ordered on submitted orders that reference this quote's order number.
 * UpdateJobQuoteHandler calls this handler to obtain that map when it validates new release
 * quantities.
 */
namespace Jalnotec.JobQuote.Services.Handlers
{
    using System.Linq;

    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.JobQuote.Services.Results;
    using Jalnotec.Rfq.Services.Handlers.Interfaces;
    using SubCode = Jalnotec.Core.Services.SubCode;

    [DependencyName("GetJobQuoteHandler")]
    public class GetJobQuoteHandler : HandlerBase<GetJobQuoteParameter, GetJobQuoteResult>
    {
        protected readonly ICartService CartService;
        protected readonly IQuoteHelper QuoteHelper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;

        public GetJobQuoteHandler(ICartService cartService, IQuoteHelper quoteHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            this.CartService = cartService;
            this.QuoteHelper = quoteHelper;
            this.ObjectToObjectMapper = objectToObjectMapper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetJobQuoteResult Execute(IUnitOfWork unitOfWork, GetJobQuoteParameter parameter, GetJobQuoteResult result)
        {
            // The permission check comes before any cart loading, so a denied user gets a
            // Forbidden result carrying no quote data.
            if (!QuoteHelper.CanUserViewQuote(unitOfWork, parameter.JobQuoteId))
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, MessageProvider.Current.JobQuote_AccessDenied);
            }

            // Only line results are requested; cost codes, validation and ship-tos are not needed
            // for a quote view.
            var getCartParams = new GetCartParameter
            {
                CartId = parameter.JobQuoteId,
                GetCartLineResults = true,
                GetCostCodes = false,
                GetValidation = false,
                GetShipTos = false
            };

            GetCartResult cartResult = this.CartService.GetCart(getCartParams);
            // The mapper returns a new object, so the result passed in is replaced and anything
            // set on it earlier is discarded.
            result = ObjectToObjectMapper.Map<GetCartResult, GetJobQuoteResult>(cartResult);
            result.JobQuoteLineResults = new System.Collections.Generic.List<GetJobQuoteLineResult>();
            foreach (var cartLineResult in cartResult.CartLineResults)
            {
                var jobQuoteLineResult = ObjectToObjectMapper.Map<GetCartLineResult, GetJobQuoteLineResult>(cartLineResult);
                // Each line is stamped with its parent quote id, which the cart line result type
                // does not carry.
                jobQuoteLineResult.JobQuoteId = cartResult.Cart.Id;
                result.JobQuoteLineResults.Add(jobQuoteLineResult);
            }

            // Carts that exist but are not jobs are reported as NotFound rather than exposed as
            // quotes.
            if (result.Cart == null || result.Cart.Type != "Job")
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.JobQuote_NotFound);
            }

            if (result.Cart.Status == "JobAccepted")
            {
                // Salespersons get a read-only view; other users of an accepted quote may edit it.
                result.IsEditable = !result.IsSalesperson;

                // When the mapped cart has no currency symbol, the website's default currency
                // supplies one.
                if (result.CurrencySymbol == null)
                {
                    var defaultCurrency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(SiteContext.Current.WebsiteDto.Id);
                    if (defaultCurrency != null)
                    {
                        result.CurrencySymbol = defaultCurrency.CurrencySymbol;
                    }
                }

                // The currency is matched on CurrencySymbol using the symbol value. It stays null
                // when no symbol matches.
                result.Currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(x => x.CurrencySymbol == result.CurrencySymbol);

                // Collects lines from every submitted order whose ShipmentQuoteNumber matches this
                // quote's order number; releases that are still carts are not counted.
                var submittedOrdersLines = unitOfWork.GetRepository<CustomerOrder>().GetTable().Where(x => x.ShipmentQuoteNumber == result.Cart.OrderNumber && x.Status == "Submitted").SelectMany(x => x.OrderLines).ToList();

                result.OrderLineQtySold = new System.Collections.Generic.Dictionary<System.Guid, decimal>();

                foreach (var orderLine in result.Cart.OrderLines)
                {
                    // Sold quantity is summed by product and unit of measure. For example, a quote
                    // line for 100 EA with submitted releases of 30 EA and 20 EA maps to 50.
                    var qtySold = submittedOrdersLines.Where(x => x.ProductId == orderLine.ProductId && x.UnitOfMeasure == orderLine.UnitOfMeasure).Sum(x => x.QtyOrdered);
                    result.OrderLineQtySold.Add(orderLine.Id, qtySold);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
