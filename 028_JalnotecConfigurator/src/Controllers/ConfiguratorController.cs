/*
 * Serves the two configurator pages for a product that has a ConfigurationObjectId. Both actions
 * find the product by ERP number, load its configuration with pages and options, and price the
 * product once through the pricing pipeline. Configure builds a ConfigurationDto for the client,
 * plus each page's generated CSS, HTML and JavaScript. Summary reads the chosen values from
 * Request.Params and adds the price adjustments of the matching selection entries to that unit
 * price. FieldName links the two actions: the option names written into the DTO are the keys the
 * summary reads back. Both actions render through RenderPage, which wraps the page view in the
 * shared layout.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using AutoMapper;
using Jalnotec.Common.Extensions;
using Jalnotec.Configurator.Content;
using Jalnotec.Configurator.Models;
using Jalnotec.Configurator.Services.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Pipelines.Pricing;
using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Configurator.Controllers
{
    /// <summary>
    /// The storefront's configurator for a product with an advanced configuration (its ConfigurationObject), at
    /// Configuration/Configure/{ERP number} (the product page's "Configure" link): the configuration's pages,
    /// rendered through the output generators, on the ConfiguratorPage; Configuration/Summary/{ERP number} with
    /// the chosen values (each option's name = value) prices them on the ConfiguratorSummaryPage.
    /// </summary>
    public class ConfiguratorController : BaseController
    {
        protected readonly IContentHelper ContentHelper;
        protected readonly Lazy<IContentModeProvider> ContentModeProvider;
        protected readonly Lazy<IContentItemTemplateRenderer> ContentItemTemplateRenderer;
        /// <summary>
        /// Lazy, so the pipeline is built only when an action actually prices a product.
        /// </summary>
        protected readonly Lazy<IPricingPipeline> PricingPipeline;
        protected readonly Lazy<ICurrencyFormatProvider> CurrencyFormatProvider;

        public ConfiguratorController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentHelper contentHelper,
            Lazy<IContentModeProvider> contentModeProvider,
            Lazy<IContentItemTemplateRenderer> contentItemTemplateRenderer,
            Lazy<IPricingPipeline> pricingPipeline,
            Lazy<ICurrencyFormatProvider> currencyFormatProvider)
            : base(unitOfWorkFactory)
        {
            this.ContentHelper = contentHelper;
            this.ContentModeProvider = contentModeProvider;
            this.ContentItemTemplateRenderer = contentItemTemplateRenderer;
            this.PricingPipeline = pricingPipeline;
            this.CurrencyFormatProvider = currencyFormatProvider;
        }

        [HttpGet]
        public virtual ActionResult Configure(string id)
        {
            // Null covers both a blank id and an ERP number with no configured product; either one
            // gives 404.
            var product = this.GetConfiguredProduct(id);
            if (product == null)
            {
                return this.HttpNotFound();
            }

            // ConfigurationObjectId always has a value here, because GetConfiguredProduct filters
            // out products without one.
            var configuration = this.GetConfigurationModel(product.ConfigurationObjectId.Value);
            var unitPrice = this.GetUnitNetPrice(product);
            var page = this.ContentHelper.GetPage<ConfiguratorPage>().Page;
            // Pages arrive in PageNumber order from GetConfigurationModel. Each page yields one
            // string made of its CSS, then its HTML, then its JavaScript. Both script dictionaries
            // are left empty.
            page.ConfiguratorModel = new ConfiguratorViewModel
            {
                Configuration = this.CreateConfigurationDto(product, configuration, unitPrice),
                ConfigurationOnInitializeScripts = new Dictionary<string, string>(),
                ConfigurationOnFinalizeScripts = new Dictionary<string, string>(),
                ConfigurationPageOutput = configuration.ConfigurationPages
                    .Select(o => o.GenerateCss() + o.GenerateHtml() + o.GenerateJavaScript()).ToList()
            };

            return this.RenderPage(page, "~/SystemResources/Views/Pages/ConfiguratorPage/Standard.cshtml");
        }

        /// <summary>
        /// Accepts both verbs because Request.Params merges the query string, form fields, cookies
        /// and server variables, so a GET link or a form post both supply the values.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public virtual ActionResult Summary(string id)
        {
            var product = this.GetConfiguredProduct(id);
            if (product == null)
            {
                return this.HttpNotFound();
            }

            var configuration = this.GetConfigurationModel(product.ConfigurationObjectId.Value);
            // The base price is looked up again here rather than taken from the Configure page, so
            // it reflects pricing at the time the summary is requested.
            var summary = this.CreateSummary(configuration, this.Request.Params, this.GetUnitNetPrice(product));
            // Formats the adjusted total, not the base price, in the current site currency.
            summary.UnitNetPriceDisplay = this.CurrencyFormatProvider.Value.GetString(summary.UnitNetPrice, SiteContext.Current.CurrencyDto);
            // The tilde is resolved against the application root, leading back to Configure for
            // the same ERP number.
            summary.ReconfigureHref = this.Url.Content("~/Configuration/Configure/" + product.ErpNumber);
            summary.CancelHref = this.Url.Content("~/");
            var page = this.ContentHelper.GetPage<ConfiguratorSummaryPage>().Page;
            page.ConfiguratorSummaryModel = summary;

            return this.RenderPage(page, "~/SystemResources/Views/Pages/ConfiguratorSummaryPage/Standard.cshtml");
        }

        /// <summary>
        /// The summary of the values chosen (by each option's field name; an option not sent keeps its default):
        /// one row a priced option (its description, the chosen display, the price adjustment), and the unit price
        /// plus the chosen entries' price adjustments.
        /// </summary>
        public virtual ConfiguratorSummaryViewModel CreateSummary(ConfigurationModel configuration, NameValueCollection chosenValues, decimal unitPrice)
        {
            var summary = new ConfiguratorSummaryViewModel { DisplaySummary = true, UnitNetPrice = unitPrice };
            // Rows come out in page number order, then by option sequence within each page.
            foreach (var option in configuration.ConfigurationPages.OrderBy(o => o.PageNumber).SelectMany(o => o.ConfigurationOptions.OrderBy(p => p.Sequence)))
            {
                // A key that was not sent gives null, and the default is used instead. A key sent
                // twice comes back comma-joined from NameValueCollection, and that combined value
                // matches no single entry.
                var value = chosenValues[FieldName(option)] ?? option.DefaultValue;
                // The match is an exact, case-sensitive comparison with the entry's value. A value
                // with no matching entry, such as free text, adds neither a row nor a price
                // change.
                var selection = option.GetSelectionList().FirstOrDefault(o => o.SelectionListValue == value);
                if (selection == null)
                {
                    continue;
                }

                // For example, a base price of 100 with chosen adjustments of 5 and -2.5 gives
                // 102.5. The row shows "-2.5" whatever the site culture is.
                summary.UnitNetPrice += selection.SelectionListPriceAdjustment;
                summary.ConfigurationOptions.Add(Tuple.Create(option.Description, selection.SelectionListDisplay, selection.SelectionListPriceAdjustment.ToString(CultureInfo.InvariantCulture)));
            }

            return summary;
        }

        /// <summary>
        /// A product that has an advanced configuration, by its ERP number.
        /// </summary>
        protected virtual Product GetConfiguredProduct(string erpNumber)
        {
            // The ERP number must match exactly, and the product must have a configuration. When
            // several rows match, the first one wins.
            return erpNumber.IsBlank()
                ? null
                : this.UnitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(o => o.ErpNumber == erpNumber && o.ConfigurationObjectId != null);
        }

        /// <summary>
        /// The configuration mapped by ConfiguratorMapperProfile, with its pages (in page number order) filled after.
        /// </summary>
        protected virtual ConfigurationModel GetConfigurationModel(Guid configurationId)
        {
            // Expand loads the pages and their options together with the configuration. First
            // throws when no configuration has that Id.
            var configuration = this.UnitOfWork.GetRepository<Configuration>().GetTable()
                .Expand(o => o.ConfigurationPages.Select(p => p.ConfigurationOptions))
                .First(o => o.Id == configurationId);
            var model = Mapper.Map<ConfigurationModel>(configuration);
            // Replaces the mapped pages with a copy sorted by PageNumber, so the DTO, the page
            // output and the summary all use that order. Options within a page stay unsorted,
            // which is why callers order them by Sequence.
            model.ConfigurationPages = configuration.ConfigurationPages.OrderBy(o => o.PageNumber)
                .Select(o => Mapper.Map<ConfigurationPageModel>(o)).ToList();
            return model;
        }

        /// <summary>
        /// The product's own unit price, from the pricing pipeline (the catalog's price service shows no price of a
        /// product that the configurator prices).
        /// </summary>
        protected virtual decimal GetUnitNetPrice(Product product)
        {
            // One line, quantity 1, in the product's own unit of measure, keyed by product Id so
            // the result can be read back under the same key.
            var parameter = new GetProductPricingParameter(false)
            {
                PricingServiceParameters = new Dictionary<Guid, PricingServiceParameter>
                {
                    [product.Id] = new PricingServiceParameter(product.Id) { Product = product, UnitOfMeasure = product.UnitOfMeasure, QtyOrdered = 1 }
                }
            };
            var result = this.PricingPipeline.Value.GetProductPricing(parameter);
            // Gives 0 when the pipeline returns no price for this product, so the configurator
            // then starts from zero.
            return result.ProductPriceDtos != null && result.ProductPriceDtos.TryGetValue(product.Id, out var productPriceDto) ? productPriceDto.UnitNetPrice : 0;
        }

        protected virtual ConfigurationDto CreateConfigurationDto(Product product, ConfigurationModel configuration, decimal unitPrice)
        {
            // The regular price and the net price both start at the same base price. Each option's
            // Value starts at its default, and its Name comes from FieldName, so a submitted form
            // uses the keys that CreateSummary looks up. The page name strips leading zeros from
            // the title before making it HTML-friendly, so "01 Size" starts as "1 Size".
            var configurationDto = new ConfigurationDto
            {
                Id = configuration.Id,
                ParentProductId = product.Id,
                UnitRegularPrice = unitPrice,
                UnitNetPrice = unitPrice,
                ConfigurationPages = configuration.ConfigurationPages.Select(page => new ConfigurationPageDto
                {
                    ProductId = product.Id,
                    ConfigurationId = configuration.Id,
                    ConfigurationPageId = page.Id,
                    PageNumber = page.PageNumber,
                    BrowserFriendlyPageName = ConfigurationModel.ToHtmlFriendly(page.PageTitle.TrimStart('0')),
                    ConfigurationOptions = page.ConfigurationOptions.OrderBy(o => o.Sequence).Select(option => new ConfigurationOptionDto
                    {
                        ConfigurationOptionId = option.Id,
                        Name = FieldName(option),
                        LabelValue = option.LabelValue,
                        Type = option.Type,
                        Value = option.DefaultValue,
                        Sequence = option.Sequence,
                        Options = option.GetSelectionList().Select(o => new ConfigurationOptionValueDto { Text = o.SelectionListDisplay, Value = o.SelectionListValue }).ToList()
                    }).ToList()
                }).ToList()
            };
            // A single status covers every page. With three pages it runs from index 0 to 2; with
            // none, EndingPageIndex is -1.
            configurationDto.ConfigurationStatuses = new List<ConfigurationStatusDto>
            {
                new ConfigurationStatusDto
                {
                    ConfigurationId = configuration.Id,
                    ConfigurationKey = configuration.HtmlFriendlyNameAndRevision,
                    StartingPageIndex = 0,
                    EndingPageIndex = configuration.ConfigurationPages.Count - 1,
                    Displayed = true
                }
            };

            return configurationDto;
        }

        /// <summary>
        /// Renders the page's own view, then the page around it, as ContentController.VariantRoot does.
        /// </summary>
        protected virtual ActionResult RenderPage(AbstractPage page, string viewPath)
        {
            // The page context must be set before either view renders.
            PageContext.SetContextTo(page, this, this.ContentModeProvider.Value.CurrentContentMode);
            var viewRenderer = new ViewRenderer(this.ControllerContext);
            // The page view is rendered first, and its HTML is then embedded in PageWithLayout as
            // RenderedHtml.
            var bodyHtml = this.ContentItemTemplateRenderer.Value.RenderTemplateForBody(viewRenderer.RenderView(viewPath, page));
            var renderedHtml = viewRenderer.RenderView("~/SystemResources/Views/Pages/PageWithLayout.cshtml", new PageRenderingModel { Page = page, RenderedHtml = bodyHtml });
            return new ContentResult { Content = renderedHtml, ContentType = "text/html" };
        }

        /// <summary>
        /// The option's field name, as the option generator names its control.
        /// </summary>
        private static string FieldName(ConfigurationOptionModel option) =>
            option.HtmlFriendlyName.IsBlank() ? option.Sequence.ToString(CultureInfo.InvariantCulture) : option.HtmlFriendlyName;
    }
}
