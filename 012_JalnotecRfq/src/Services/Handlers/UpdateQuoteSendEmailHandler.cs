/*
 * Sends the request-for-quote notification email as one step of the update-quote handler chain,
 * using the quote cart that earlier handlers placed in the result. Execute passes straight on when
 * no status is given, stops with a NotFound error when the cart or its placing user is missing,
 * and otherwise sends mail only when the order's stored status is one of three quote statuses. For
 * those, it builds a dynamic email model from header fields and per-line fields, including prices
 * from the pricing pipeline and the RFQ maximum quantity. It then picks recipients from who is
 * acting and the requested status, and sends through the email service. Apart from the NotFound
 * case, control continues to the next handler whether or not mail went out.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using System.Web;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Emails;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Translation;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Rfq.Services.Parameters;
using Jalnotec.Rfq.Services.Results;

namespace Jalnotec.Rfq.Services.Handlers
{
    using System.Web;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Interfaces.Plugins.Emails;
    using Jalnotec.Core.Plugins.Emails;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Results;

    [DependencyName("UpdateQuoteSendEmailHandler")]
    public class UpdateQuoteSendEmailHandler : HandlerBase<UpdateQuoteParameter, UpdateQuoteResult>
    {
        #region Fields

        /// <summary>
        /// Injected collaborators, set once in the constructor and only read afterwards.
        /// </summary>
        protected readonly IBuildEmailValues BuildEmailValues;
        protected readonly IEmailService EmailService;
        protected readonly ICategoryUtilities CategoryUtilities;
        protected readonly IQuantityFormatProvider QuantityFormatProvider;
        protected readonly IProductUtilities ProductUtilities;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly ITranslationLocalizer TranslationLocalizer;
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IPricingPipeline PricingPipeline;
        #endregion

        #region Constructors

        /// <summary>
        /// Each argument is stored without a null check, so a missing dependency shows up only when
        /// the member that needs it is first used.
        /// </summary>
        public UpdateQuoteSendEmailHandler(
            IEmailService emailService,
            IBuildEmailValues buildEmailValues,
            IQuantityFormatProvider quantityFormatProvider,
            ICategoryUtilities categoryUtilities,
            IProductUtilities productUtilities,
            ICustomerOrderUtilities customerOrderUtilities,
            ITranslationLocalizer translationLocalizer,
            IEntityTranslationService entityTranslationService,
            ICatalogPathBuilder catalogPathBuilder,
            ICurrencyFormatProvider currencyFormatProvider,
            IPricingPipeline pricingPipeline)
        {
            this.ProductUtilities = productUtilities;
            this.EmailService = emailService;
            this.BuildEmailValues = buildEmailValues;
            this.QuantityFormatProvider = quantityFormatProvider;
            this.CategoryUtilities = categoryUtilities;
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.TranslationLocalizer = translationLocalizer;
            this.EntityTranslationService = entityTranslationService;
            this.CatalogPathBuilder = catalogPathBuilder;
            this.CurrencyFormatProvider = currencyFormatProvider;
            this.PricingPipeline = pricingPipeline;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Position of this handler among handlers of the same parameter and result types;
        /// result.QuoteResult.Cart must already be filled by a handler that runs earlier.
        /// </summary>
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        #endregion

        #region Methods

        public override UpdateQuoteResult Execute(IUnitOfWork unitOfWork, UpdateQuoteParameter parameter, UpdateQuoteResult result)
        {
            // An update that carries no status sends no email and leaves the result untouched.
            if (parameter.Status.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A missing cart or placing user ends the chain here, so no later handler runs for
            // this update.
            var quoteOrder = result.QuoteResult.Cart;
            if (quoteOrder?.PlacedByUserProfile == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Rfq_OrderNotFound);
            }

            // The list name comes from the order's stored status, while recipients below depend on
            // parameter.Status. Any stored status other than the three quote statuses gives a
            // blank name, which skips the email but still continues the chain.
            var emailListName = this.GetRfqEmailListName(quoteOrder);
            if (!emailListName.IsBlank())
            {
                // The ExpandoObject lets PopulateRfqEmailModel attach properties by name for the
                // email template to read.
                dynamic emailModel = new ExpandoObject();
                this.PopulateRfqEmailModel(unitOfWork, emailModel, quoteOrder);

                var currentUser = SiteContext.Current.UserProfile;
                List<string> toList;
                // The user who placed the quote is acting. Requesting or rejecting notifies the
                // order's salesperson, and any other status goes to the quote's own recipient
                // list. The Email field may hold several addresses split by comma or semicolon,
                // with blanks dropped, so "a;;b," yields two entries.
                if (currentUser.Id == quoteOrder.PlacedByUserProfileId)
                {
                    toList = new[] { "QuoteRequested", "QuoteRejected" }.Contains(parameter.Status)
                        ? (quoteOrder.Salesperson?.Email ?? string.Empty).Split(new[] { ',', ';' })
                                   .Where(email => !email.IsBlank())
                                   .ToList()
                        : this.BuildEmailValues.BuildQuoteEmailToList(quoteOrder.Id);
                }
                else if (parameter.Status == "QuoteProposed")
                {
                    // Someone other than the placer proposing the quote notifies the quote's
                    // recipient list.
                    toList = this.BuildEmailValues.BuildQuoteEmailToList(quoteOrder.Id);
                }
                else
                {
                    // Any other status set by someone else goes to the salesperson record tied to
                    // the current user, not the order's salesperson. When that user has no
                    // salesperson record, the list is empty and nothing is sent.
                    var salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(currentUser.Id);
                    toList = (salesperson?.Email ?? string.Empty).Split(new[] { ',', ';' })
                                        .Where(email => !email.IsBlank())
                                        .ToList();
                }

                // Sending is skipped when no address survived the filtering.
                if (toList.Count > 0)
                {
                    // The list is looked up by name and created with the given values when absent,
                    // so the first send works without setup.
                    var emailList = unitOfWork.GetTypedRepository<IEmailListRepository>().GetOrCreateByName(emailListName, "Request For Quote", string.Empty);

                    // The website id is null when the site context has no website DTO.
                    this.EmailService.SendEmailList(emailList.Id, toList, emailModel, null, unitOfWork, SiteContext.Current.WebsiteDto?.Id);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual string GetRfqEmailListName(CustomerOrder customerOrder)
        {
            // Status must be non-null, because Equals is called on it directly.
            return customerOrder.Status.Equals("QuoteRejected") || customerOrder.Status.Equals("QuoteProposed") || customerOrder.Status.Equals("QuoteRequested") ? "RfqQuote" : string.Empty;
        }

        /// <summary>
        /// Translates label text; every header key and fixed label in the email passes through
        /// here.
        /// </summary>
        protected virtual string T(string defaultText)
        {
            return this.TranslationLocalizer.TranslateLabel(defaultText);
        }

        protected virtual void PopulateRfqEmailModel(IUnitOfWork unitOfWork, dynamic emailModel, CustomerOrder customerOrder)
        {
            // Base address is the current request's scheme, host and port, so this needs a live
            // HTTP request context.
            var server = HttpContext.Current.Request.ActualUrl().GetLeftPart(UriPartial.Authority);
            // The first non-blank microsite identifier, lowercased and trimmed, becomes a path
            // segment. For example, identifiers ",  Parts ,b" give "parts", so links start with
            // the server followed by "/parts".
            var microsite = customerOrder.Website.MicroSiteIdentifiers.Split(new[] {','}).Where(o => !o.IsBlank()).Select(o => o.ToLower().Trim()).FirstOrDefault();
            if (!microsite.IsBlank())
            {
                server = server + "/" + microsite;
            }

            var salesPerson = customerOrder.Salesperson;

            // First and last names are joined with a space, and the login user name is used when
            // that result is blank.
            var userName = string.Concat(customerOrder.PlacedByUserProfile.FirstName, " ", customerOrder.PlacedByUserProfile.LastName);
            userName = userName.IsBlank() ? customerOrder.PlacedByUserProfile.UserName : userName;

            // Header rows are Key/Value dictionaries kept in display order, with each key
            // translated through T.
            var headerFields = new List<object>()
            {
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("Sales Rep:")
                    },
                    {
                        "Value",
                        salesPerson?.Name ?? string.Empty
                    }
                },
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("User:")
                    },
                    {
                        "Value",
                        userName
                    }
                },
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("Customer:")
                    },
                    {
                        "Value",
                        this.GetFullCustomerName(customerOrder.Customer)
                    }
                },
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("Quote Number:")
                    },
                    {
                        "Value",
                        customerOrder.OrderNumber
                    }
                },
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("Date Submitted:")
                    },
                    {
                        "Value",
                        customerOrder.OrderDate.UtcDateTime.ToShortDateString()
                    }
                },
                new Dictionary<string, object>()
                {
                    {
                        "Key",
                        this.T("Customer Notes:")
                    },
                    {
                        "Value",
                        customerOrder.Notes
                    }
                }
            };

            // Notes are passed as stored, so they may be null.
            emailModel.EmailHeaderFields = headerFields;
            emailModel.OrderStatus = customerOrder.Status;
            // Links to the quote's details page under the computed base address, with the order id
            // as the quoteId query value.
            emailModel.QuoteUrl = string.Concat(server, "/MyAccount/Rfq/MyQuotes/QuoteDetails?quoteId=", customerOrder.Id);
            // Only a rejected quote gets the "Quote Declined" headline and shows pricing; the
            // other two statuses hide prices.
            emailModel.Headline = customerOrder.Status == "QuoteRejected" ? this.T("Quote Declined") : this.T("Quote Submission Details");
            emailModel.ShowPricing = customerOrder.Status == "QuoteRejected";
            emailModel.OrderLines = this.PopulateOrderLineEmailModel(unitOfWork, customerOrder, server);
        }

        protected virtual string GetFullCustomerName(Customer customer)
        {
            // Joins company, last and first name, and Trim removes only the outer spaces. Company
            // "", last "Lee", first "Ann" gives "Lee Ann", while "Acme", "", "Jo" keeps an inner
            // double space as "Acme  Jo".
            return string.Concat(customer.CompanyName, " ", customer.LastName, " ", customer.FirstName).Trim();
        }

        /// <summary>
        /// Builds one dynamic object per order line, in the order's line order, each also priced
        /// through the pricing pipeline.
        /// </summary>
        protected virtual List<ExpandoObject> PopulateOrderLineEmailModel(IUnitOfWork unitOfWork, CustomerOrder customerOrder, string url)
        {
            var orderLines = new List<ExpandoObject>();
            foreach (var orderLine in customerOrder.OrderLines)
            {
                dynamic orderLineFields = new ExpandoObject();

                orderLineFields.ProductName = this.EntityTranslationService.TranslateProperty<Product>(orderLine.Product, o => o.ShortDescription);
                orderLineFields.Description = orderLine.Description;
                orderLineFields.Qty = this.QuantityFormatProvider.GetString(orderLine.QtyOrdered);
                orderLineFields.Uom = this.TranslationLocalizer.Translate(TranslationDictionarySource.UnitOfMeasure, orderLine.UnitOfMeasure);
                orderLineFields.Notes = orderLine.Notes;
                // An image path starting with "http" in any case is used as is; any other path is
                // prefixed with the base address. With no primary image the test yields false and
                // the value is just the base address.
                orderLineFields.ImagePath = orderLine.Product.PrimaryImage?.SmallImagePath.StartsWithIgnoreCase("http") ?? false ? orderLine.Product.PrimaryImage?.SmallImagePath : (url + orderLine.Product.PrimaryImage?.SmallImagePath);
                orderLineFields.RequiresQuote = this.ProductUtilities.IsQuoteRequired(orderLine.Product);
                orderLineFields.UnitNetPrice = orderLine.UnitNetPrice;
                orderLineFields.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(orderLine.UnitNetPrice, customerOrder.Currency);
                // The extended price is unit net price times ordered quantity, rounded as currency
                // before being formatted in the order's currency.
                orderLineFields.ExtendedUnitNetPrice = NumberHelper.RoundCurrency(orderLine.UnitNetPrice * orderLine.QtyOrdered);
                orderLineFields.ExtendedUnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(orderLineFields.ExtendedUnitNetPrice, customerOrder.Currency);

                // The ERP number is preferred and the manufacturer item is the fallback. When both
                // are blank ItemNumber is never set, so the template must allow it to be absent.
                if (!orderLine.Product.ErpNumber.IsBlank())
                {
                    orderLineFields.ItemNumber = orderLine.Product.ErpNumber;
                }
                else if (!orderLine.Product.ManufacturerItem.IsBlank())
                {
                    orderLineFields.ItemNumber = this.T("MFG# ") + orderLine.Product.ManufacturerItem;
                }

                // When the product has no active category on this website the path is empty, and
                // the link is only the base address.
                orderLineFields.ProductUrl = url + this.GetRouteValues(orderLine.Product);

                // One pricing request keyed by a new Guid carries this order line, so the result
                // dictionary is expected to hold exactly its price.
                var pricingServiceParameters = new GetProductPricingParameter(true)
                {
                    PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>
                    {
                        {
                            Guid.NewGuid(),
                            new PricingServiceParameterWithOrderLine(orderLine.ProductId)
                            {
                                OrderLine = orderLine
                            }
                        }
                    }
                };

                var priceServiceResult = this.PricingPipeline.GetProductPricing(pricingServiceParameters);
                PipelineHelper.VerifyResults(priceServiceResult);

                // First throws if the pipeline returned no prices.
                var productPrice = priceServiceResult.ProductPriceDtos.First().Value;

                if (productPrice.UnitRegularBreakPrices != null && productPrice.UnitRegularBreakPrices.Any())
                {
                    var unitRegularBrakePrices = new List<object>();
                    foreach (var regularBreakPrice in productPrice.UnitRegularBreakPrices)
                    {
                        var breakPrice = new Dictionary<string, object>();
                        // Each break price is flattened into a dictionary of its public property
                        // names and values for the template. UnitRegularBreakPrices is left unset
                        // when there are no break prices.
                        regularBreakPrice.GetType().GetProperties().Each(p => breakPrice.Add(p.Name, p.GetValue(regularBreakPrice)));
                        unitRegularBrakePrices.Add(breakPrice);
                    }

                    orderLineFields.UnitRegularBreakPrices = unitRegularBrakePrices;
                }

                var orderLineRfq = unitOfWork.GetTypedRepository<IOrderLineRfqRepository>().GetOrderLineRfqByOrderLineId(orderLine.Id);
                // MaxQty is an empty string when the line has no RFQ record or its maximum is zero
                // or negative; otherwise it is formatted like the ordered quantity.
                orderLineFields.MaxQty = orderLineRfq == null || orderLineRfq.MaxQty <= decimal.Zero ? string.Empty : this.QuantityFormatProvider.GetString(orderLineRfq.MaxQty);
                orderLines.Add(orderLineFields);
            }

            return orderLines;
        }

        /// <summary>
        /// Resolves a style child to its style parent first, then builds the path from the given
        /// category. A null or empty-id category falls back to the product's first active category
        /// on the current website.
        /// </summary>
        protected virtual string GetRouteValues(IUnitOfWork unitOfWork, Product product, Category category)
        {
            product = unitOfWork.GetTypedRepository<IProductRepository>().GetStyleParent(product) ?? product;
            return category == null || category.Id == Guid.Empty ? this.GetRouteValues(product) : this.CatalogPathBuilder.MakeCatalogUrlPath(category, product);
        }

        protected virtual string GetRouteValues(Product product)
        {
            var webSite = SiteContext.Current.WebsiteDto;
            // A category qualifies when it activated strictly before now, has no deactivation date
            // (treated as never) or one after now, and belongs to the current website. The first
            // match in the product's category order wins.
            var category = product.Categories.FirstOrDefault(c =>
            {
                if (c.ActivateOn < DateTimeProvider.Current.Now && (c.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                {
                    return c.Website.Id.Equals(webSite.Id);
                }

                return false;
            });

            if (category == null)
            {
                // No qualifying category yields an empty path rather than null, so string
                // concatenation by callers stays valid.
                return string.Empty;
            }

            return this.CatalogPathBuilder.MakeCatalogUrlPath(category, product);
        }

        #endregion
    }
}
