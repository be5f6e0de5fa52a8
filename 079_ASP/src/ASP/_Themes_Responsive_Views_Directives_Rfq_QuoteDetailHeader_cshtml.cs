namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using RazorGenerator.Mvc;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [PageVirtualPath("~/Themes/Responsive/Views/Directives/Rfq/QuoteDetailHeader.cshtml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Directives_Rfq_QuoteDetailHeader_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Rfq_QuoteDetailHeader_cshtml()
        {
        }
        
        public override void Execute()
        {
            WriteLiteral("<div>\r\n    <div");
            WriteLiteral(" class=\"row\"");
            WriteLiteral(">\r\n        <div");
            WriteLiteral(" class=\"medium-5 large-5 columns col-details\"");
            WriteLiteral(">\r\n            <div");
            WriteLiteral(" class=\"main-details\"");
            WriteLiteral(">\r\n                <div");
            WriteLiteral(" class=\"md-row\"");
            WriteLiteral(">\r\n                    <h2>[% translate \'Status\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.statusDisplay\"");
            WriteLiteral("></span></h2>\r\n                </div>\r\n                <div");
            WriteLiteral(" class=\"md-row\"");
            WriteLiteral(">\r\n                    <div");
            WriteLiteral(" ng-show=\"vm.quote.isJobQuote\"");
            WriteLiteral(">\r\n                        <h2>[% translate \'Job Name\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.jobName\"");
            WriteLiteral("></span></h2>\r\n                    </div>\r\n                    <div");
            WriteLiteral(" ng-show=\"vm.quote.isEditable\"");
            WriteLiteral(">\r\n                        <form novalidate");
            WriteLiteral(" id=\"updateExpirationDate\"");
            WriteLiteral(">\r\n                            <h2>{{vm.quote.isJobQuote ? \'[% translate \'Job" +
                    " Expiration Date\' EscapeSingleQuotes %]\' : \'[% translate \'Quote Expiration Da" +
                    "te\' EscapeSingleQuotes %]\'}}:</h2>\r\n                            <input");
            WriteLiteral(" type=\"text\"");
            WriteLiteral(" id=\"expirationDate\"");
            WriteLiteral(" name=\"expirationDate\"");
            WriteLiteral(" class=\"datepicker q-ex-date\"");
            WriteLiteral("\r\n                                   braretia-pick-a-date=\"vm.quote.expirationDate\"" +
                    "");
            WriteLiteral("\r\n                                   ng-class=\"{\'error\' : !vm.quote.expirationDate}\"");
            WriteLiteral("\r\n                                   ng-attr-max-date=\"vm.quote.isJobQuote " +
                    "? null : vm.quoteExpireDays\"");
            WriteLiteral("\r\n                                   data-rule-required=\"true\"");
            WriteLiteral("\r\n                                   data-msg-required=\"[% siteMessage \'Rfq_N" +
                    "oExpirationDate\' %]\"");
            WriteLiteral("\r\n                                   use-local-date=\"true\"");
            WriteLiteral(" />\r\n                            <span");
            WriteLiteral(" class=\"field-validation-valid\"");
            WriteLiteral(" data-valmsg-for=\"expirationDate\"");
            WriteLiteral(" data-valmsg-replace=\"true\"");
            WriteLiteral("></span>\r\n                        </form>\r\n                    </div>\r\n       " +
                    "             <div");
            WriteLiteral(" ng-show=\"vm.quote.expirationDate && !vm.quote.isEditable\"");
            WriteLiteral(">\r\n                        <h2>{{vm.quote.isJobQuote ? \'[% translate \'Job Expi" +
                    "ration Date\' EscapeSingleQuotes %]\' : \'[% translate \'Quote Expiration Date\' Es" +
                    "capeSingleQuotes %]\'}}: <span");
            WriteLiteral(" ng-bind=\"vm.quote.expirationDate | date:\'shortDate\'\"");
            WriteLiteral("></span></h2>\r\n                    </div>\r\n                </div>\r\n            " +
                    "</div>\r\n            <div>\r\n                <h2>[% translate \'Sales Rep\' %]: <sp" +
                    "an");
            WriteLiteral(" ng-bind=\"vm.quote.salespersonName\"");
            WriteLiteral("></span></h2>\r\n                <h2");
            WriteLiteral(" ng-show=\"vm.quote.isSalesperson\"");
            WriteLiteral(">[% translate \'User\' %]: <span");
            WriteLiteral(" id=\"tst_quoteDetailHeader_userName\"");
            WriteLiteral(" ng-bind=\"vm.quote.userName\"");
            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Customer\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.customerName\"");
            WriteLiteral("></span></h2>\r\n                <h2");
            WriteLiteral(" ng-show=\"!vm.quote.isSalesperson\"");
            WriteLiteral(">{{vm.quote.fulfillmentMethod === \'Ship\' ? \'[% translate \'Ship To\' EscapeSin" +
                    "gleQuotes %]\' : \'[% translate \'Pick Up\' EscapeSingleQuotes %]\'}}: <span");
            WriteLiteral(" ng-bind=\"vm.quote.shipToFullAddress\"");
            WriteLiteral(" data-test-selector=\"tst_rfqQuoteDetailsHeader_shipToPickUpAddress\"");
            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Quote Number\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.orderNumber\"");
            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Date Submitted\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.orderDate | date:\'shortDate\'\"");
            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Notes\' %]: <span");
            WriteLiteral(" ng-bind=\"vm.quote.notes\"");
            WriteLiteral("></span></h2>\r\n            </div>\r\n        </div>\r\n\r\n        <braretia-rfq-mes" +
                    "sages");
            WriteLiteral(" quote=\"vm.quote\"");
            WriteLiteral("></braretia-rfq-messages>\r\n\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
