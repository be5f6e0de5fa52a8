#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Cart.Services.Pipelines.Arguments;
    using NavigationHelpers = Jalnotec.Core.Providers.EntityUrlProvider;
    using Jalnotec.Core.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RfqConfirmationView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RfqConfirmationView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_RfqConfirmationView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"QuoteConfirmationController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <h1>{{ vm.quote.isJobQuote ? \'[% translate \'Job Quote\' EscapeSingle" +
"Quotes %]\' : \'[% translate \'Sales Quote\' EscapeSingleQuotes %]\'}} <span");

WriteLiteral(" ng-bind=\"vm.quote.statusDisplay\"");

WriteLiteral("></span></h1>\r\n\r\n    <div");

WriteLiteral(" class=\"btns hide-for-small\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'RfqMyQuotesPage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-view-quotes\"");

WriteLiteral(">[% translate \'View My Quotes\' %]</a>\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n        <a");

WriteLiteral(" href=\"javascript: window.print();\"");

WriteLiteral(" class=\"btn tertiary btn-print\"");

WriteLiteral(">[% translate \'Print\' %]</a>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"cm\"");

WriteLiteral(">[% zone \'TopContent\' %]</div>\r\n    <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-5 large-5 columns col-details\"");

WriteLiteral(">\r\n            <h2");

WriteLiteral(" ng-if=\"vm.quote.isJobQuote\"");

WriteLiteral(">[% translate \'Job Name\' %]: <span");

WriteLiteral(" ng-bind=\"vm.quote.jobName\"");

WriteLiteral("></span></h2>\r\n            <h2>[% translate \'Sales Rep\' %]: <span");

WriteLiteral(" ng-bind=\"vm.quote.salespersonName\"");

WriteLiteral("></span></h2>\r\n            <h2>[% translate \'Customer\' %]: <span");

WriteLiteral(" ng-bind=\"vm.quote.billTo.customerName\"");

WriteLiteral("></span></h2>\r\n            <h2>{{vm.quote.fulfillmentMethod === \'PickUp\' ? \'[% translate " +
"\'Pick Up\' EscapeSingleQuotes %]\' : \'[% translate \'Ship To\' EscapeSingleQuotes" +
" %]\'}}: <span");

WriteLiteral(" ng-bind=\"vm.quote.shipToFullAddress\"");

WriteLiteral(" data-test-selector=\"tst_rfqConfirmation_shipToPickUpAddress\"");

WriteLiteral("></span></h2>\r\n            <h2>[% translate \'Quote Number\' %]: <span><a");

WriteLiteral(" id=\"tst_rfqConfirmation_orderNumber\"");

WriteLiteral(" ng-href=\"[% urlForPage \'RfqQuoteDetailsPage\' %]?quoteId={{vm.quote.id}}\"");

WriteLiteral(" ng-bind=\"vm.quote.orderNumber\"");

WriteLiteral("></a></span></h2>\r\n            <h2>[% translate \'Date Submitted\' %]: <span");

WriteLiteral(" ng-bind=\"vm.quote.orderDate | date:\'shortDate\'\"");

WriteLiteral("></span></h2>\r\n            <div");

WriteLiteral(" ng-if=\"vm.quote.notes.trim().length > 0\"");

WriteLiteral(">\r\n                <h2>[% translate \'Notes\' %]:</h2>\r\n                <p><span");

WriteLiteral(" ng-bind=\"vm.quote.notes\"");

WriteLiteral("></span></p>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"large-7 columns col-items\"");

WriteLiteral(">\r\n            <braretia-cart-lines");

WriteLiteral(" cart=\"vm.quote\"");

WriteLiteral(" include-quote-required=\"true\"");

WriteLiteral(" class=\"item-list cart-items\"");

WriteLiteral("></braretia-cart-lines>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"btns show-for-small\"");

WriteLiteral(">\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'RfqMyQuotesPage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-view-quotes\"");

WriteLiteral(">[% translate \'View My Quotes\' %]</a>\r\n        <a");

WriteLiteral(" href=\"[% urlForPage \'HomePage\' %]\"");

WriteLiteral(" class=\"btn secondary btn-continue-shopping\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n    </div>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"/PartialViews/Cart-CartLines\"");

WriteLiteral(">\r\n    [% partialView \'Cart-CartLines\' %]\r\n</script>");

        }
    }
}
#pragma warning restore 1591
