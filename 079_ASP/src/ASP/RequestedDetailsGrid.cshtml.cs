namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
	using Jalnotec.Common.Extensions;
	using Jalnotec.Core.Globalization;
    using WebFramework.MvcExtensions;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Core.SystemSetting.Groups.General;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/RequestedDetailsGrid.cshtml")]
    public class _Themes_Responsive_Views_Directives_Rfq_RequestedDetailsGrid_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Rfq_RequestedDetailsGrid_cshtml()
        {
        }

        [System.Diagnostics.DebuggerHidden]
        public override void Execute()
        {
WriteLiteral("<ul");

WriteLiteral(" class=\"item-list cart-items columns\"");

WriteLiteral(">\r\n    <li");

WriteLiteral(" class=\"row item-block checkout-item\"");

WriteLiteral(" ng-repeat=\"quoteLine in quote.quoteLineCollection\"");

WriteLiteral(">\r\n        <braretia-product-thumb");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral("></braretia-product-thumb>\r\n\r\n        <div");

WriteLiteral(" class=\"small-10 columns item-details\"");

WriteLiteral(">\r\n            <braretia-product-brand");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral("></braretia-product-brand>\r\n            <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" id=\"requestedDetailsGridShortDescriptionLink_{{quoteLine.id}}\"");

WriteLiteral(" ng-href=\"{{quoteLine.productUri}}\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" ng-bind=\"quoteLine.shortDescription\"");

WriteLiteral("></span>\r\n                    <span");

WriteLiteral(" ng-if=\"!quoteLine.isFixedConfiguration\"");

WriteLiteral(" ng-repeat=\"sectionOption in quoteLine.sectionOptions\"");

WriteLiteral(">\r\n                        <br /> <span");

WriteLiteral(" ng-bind=\"sectionOption.sectionName + \':\' + sectionOption.optionName\"");

WriteLiteral("></span>\r\n                    </span>\r\n                </a>\r\n            </div" +
">\r\n            <braretia-product-name");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral(" no-link=\"true\"");

WriteLiteral("></braretia-product-name>\r\n            <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"!quote.cartNotPriced\"");

WriteLiteral(">\r\n                <braretia-product-price");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral("></braretia-product-price>\r\n                <braretia-unit-of-measure-display");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral("></braretia-unit-of-measure-display>\r\n                <braretia-product-price-saving");

WriteLiteral(" product=\"quoteLine\"");

WriteLiteral(" currency-symbol=\"quote.currencySymbol\"");

WriteLiteral("></braretia-product-price-saving>\r\n                <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(">\r\n                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"quoteLine.id\"");

WriteLiteral(" break-prices=\"quoteLine.breakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                </div>\r\n            </div>\r\n         " +
"   <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(" ng-if=\"quote.cartNotPriced\"");

WriteLiteral(">\r\n                <div>[% siteMessage \'RealTimePricing_PriceLoadFailed\' %]</div" +
">\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"wrap\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                        <strong>[% translate \'QTY_quantity\' %]: </strong><span" +
"");

WriteLiteral(" ng-bind=\"quoteLine.qtyOrdered\"");

WriteLiteral("></span>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" ng-if=\"!quoteLine.quoteRequired\"");

WriteLiteral(" ng-bind=\"quoteLine.pricing.extendedUnitNetPriceDisplay\"");

WriteLiteral("></span>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n " +
"       </div>\r\n        <div");

WriteLiteral(" class=\"large-9 columns item-code-notes\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"large-6 columns cost-code\"");

WriteLiteral(" ng-if=\"quote.showCostCode && quoteLine.costCode.length > 0\"");

WriteLiteral(">\r\n                    <strong><span");

WriteLiteral(" ng-bind=\"quote.costCodeLabel\"");

WriteLiteral("></span>:</strong>\r\n                    <span");

WriteLiteral(" ng-bind=\"quoteLine.costCode\"");

WriteLiteral("></span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"large-6 columns item-notes\"");

WriteLiteral(" ng-if=\"quote.showLineNotes && quoteLine.notes.length > 0\"");

WriteLiteral(">\r\n                    <strong>[% translate \'Item Notes\' %]:</strong>\r\n             " +
"       <span");

WriteLiteral(" ng-bind=\"quoteLine.notes\"");

WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </li>" +
"\r\n</ul>");

        }
    }
}
#pragma warning restore 1591
