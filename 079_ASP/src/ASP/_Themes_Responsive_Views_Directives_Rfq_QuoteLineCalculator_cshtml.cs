#pragma warning disable 1591

namespace ASP
{
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Rfq/QuoteLineCalculator.cshtml")]
    public class @_Themes_Responsive_Views_Directives_Rfq_QuoteLineCalculator_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public @_Themes_Responsive_Views_Directives_Rfq_QuoteLineCalculator_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" id=\"popup-quote-item\"");

WriteLiteral(" class=\"ma-quote-details reveal-modal popup-quote-item\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <form novalidate");

WriteLiteral(" id=\"quoteLineCalculatorForm\"");

WriteLiteral(" class=\"custom\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row calc-disc\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-4 large-4 columns col-1\"");

WriteLiteral(">\r\n                        <h4>[% translate \'Item Pricing\' %]</h4>\r\n                        <ul>\r\n                            <li");

WriteLiteral(" class=\"unit-cost\"");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.showUnitCost\"");

WriteLiteral(">\r\n                                <strong>[% translate \'Unit Cost\' %]:</strong>\r\n                                <span");

WriteLiteral(" ng-bind=\"vm.quoteLine.pricingRfq.unitCostDisplay\"");

WriteLiteral("></span>\r\n                            </li>\r\n                            <li");

WriteLiteral(" class=\"price-list\"");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.showListPrice\"");

WriteLiteral(">\r\n                                <strong>[% translate \'List\' %]:</strong>\r\n                                <span");

WriteLiteral(" id=\"tst_quoteLineCalculator_listPrice\"");

WriteLiteral(" ng-bind=\"vm.quoteLine.pricingRfq.listPriceDisplay\"");

WriteLiteral("></span>\r\n                            </li>\r\n                            <li");

WriteLiteral(" class=\"price-customer\"");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.showCustomerPrice\"");

WriteLiteral(">\r\n                                <strong>[% translate \'Customer\' %]:</strong>\r\n                                <span");

WriteLiteral(" ng-if=\"vm.quote.isJobQuote\"");

WriteLiteral(" ng-bind=\"vm.quoteLine.pricing.unitNetPriceDisplay\"");

WriteLiteral("></span>\r\n                                <span");

WriteLiteral(" id=\"tst_quoteLineCalculator_customerPrice\"");

WriteLiteral(" ng-if=\"!vm.quote.isJobQuote\"");

WriteLiteral(" ng-bind=\"vm.quoteLine.pricingRfq.customerPriceDisplay\"");

WriteLiteral("></span>\r\n                            </li>\r\n                            <li");

WriteLiteral(" class=\"price-min\"");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.minimumPriceAllowed\"");

WriteLiteral(">\r\n                                <em>\r\n                                    <strong>[% translate \'Minimum\' %]:</strong>\r\n                                    <span");

WriteLiteral(" id=\"tst_quoteLineCalculator_minimumPriceAllowed\"");

WriteLiteral(" ng-bind=\"vm.quoteLine.pricingRfq.minimumPriceAllowedDisplay\"");

WriteLiteral("></span>\r\n                                </em>\r\n                            </li>\r\n                            <hr />\r\n                            <li");

WriteLiteral(" class=\"qty-avail\"");

WriteLiteral(">\r\n                                <em>\r\n                                    <strong>[% translate \'QTY Available\' %]:</strong>\r\n                                    <span");

WriteLiteral(" ng-bind=\"vm.quoteLine.qtyOnHand\"");

WriteLiteral("></span>\r\n                                </em>\r\n                            </li>\r\n                        </ul>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" class=\"medium-8 large-8 columns col-2\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                            <thead>\r\n                                <tr>\r\n                                    <th");

WriteLiteral(" class=\"col-1\"");

WriteLiteral(">[% translate \'QTY\' %]</th>\r\n                                    <th");

WriteLiteral(" class=\"col-2\"");

WriteLiteral(">[% translate \'Price\' %]</th>\r\n                                    <th");

WriteLiteral(" class=\"col-3\"");

WriteLiteral("></th>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody");

WriteLiteral(" ng-repeat=\"priceBreak in vm.quoteLine.pricingRfq.priceBreaks track by $index\"");

WriteLiteral(">\r\n                                <tr");

WriteLiteral(" id=\"tst_quoteLineCalculator_calculator_{{$index}}\"");

WriteLiteral(" ng-show=\"vm.showCalculator && vm.currentCalculatorLineIndex == {{$index}}\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"col-1\"");

WriteLiteral(">\r\n                                        <select");

WriteLiteral(" ng-model=\"vm.calculationMethod\"");

WriteLiteral(" class=\"tst_quoteLineCalculator_method\"");

WriteLiteral("\r\n                                                ng-options=\"method.displayName for method in vm.quoteLine.pricingRfq.calculationMethods track by method.name\"");

WriteLiteral("></select>\r\n                                    </td>\r\n                                    <td");

WriteLiteral(" class=\"col-2\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"priceBreak.percent\"");

WriteLiteral(" class=\"numerictextbox txt disc-percent tst_quoteLineCalculator_percent\"");

WriteLiteral(" autofocus=\"autofocus\"");

WriteLiteral("\r\n                                               name=\"percent\"");

WriteLiteral("\r\n                                               id=\"percent1212\"");

WriteLiteral("\r\n                                               ng-class=\"{ \'input-validation-error\': vm.invalidPercent && !vm.percentIsValid($index) }\"");

WriteLiteral("\r\n                                               data-rule-max=\"{{ vm.calculationMethod.maximumDiscount > 0 ? (vm.calculationMethod.maximumDiscount * 1) : \'false\' }}\"");

WriteLiteral("\r\n                                               data-rule-min=\"{{ vm.calculationMethod.minimumMargin }}\"");

WriteLiteral(" />\r\n                                        <span>%</span>\r\n                                    </td>\r\n                                    <td");

WriteLiteral(" class=\"col-3\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" ng-click=\"vm.applyBreakDiscount($index)\"");

WriteLiteral(" class=\"btn secondary btn-apply braretia-btnApplyLine tst_quoteLineCalculator_apply\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Apply\' %]</button>\r\n                                        <button");

WriteLiteral(" ng-click=\"vm.cancelCalculator($index)\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                                    </td>\r\n                                </tr>\r\n                                <tr");

WriteLiteral(" id=\"tst_quoteLineCalculator_line_{{$index}}\"");

WriteLiteral(" class=\"quote-price\"");

WriteLiteral(" ng-show=\"vm.shouldShowPriceBreak(priceBreak)\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" ng-if=\"vm.quote.isJobQuote\"");

WriteLiteral(">\r\n                                        <strong");

WriteLiteral(" class=\"show-for-small\"");

WriteLiteral(">[% translate \'QTY\' %]</strong>\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox txt\"");

WriteLiteral("\r\n                                               ng-model=\"vm.quoteLine.qtyOrdered\"");

WriteLiteral("\r\n                                               disabled=\"disabled\"");

WriteLiteral(" />\r\n                                    </td>\r\n                                    <td");

WriteLiteral(" class=\"col-1\"");

WriteLiteral(" ng-if=\"!vm.quote.isJobQuote\"");

WriteLiteral(">\r\n                                        <strong");

WriteLiteral(" class=\"show-for-small\"");

WriteLiteral(">[% translate \'QTY\' %]</strong>\r\n                                        <input");

WriteLiteral(" ng-class=\"{ \'input-validation-error\': (vm.invalidQty) && !vm.startQtyIsValid($index) }\"");

WriteLiteral("\r\n                                               type=\"text\"");

WriteLiteral("\r\n                                               class=\"numerictextbox txt tst_quoteLineCalculator_from\"");

WriteLiteral("\r\n                                               ng-change=\"vm.startQtyChanged($index)\"");

WriteLiteral("\r\n                                               ng-model-options=\"{updateOn: \'blur\'}\"");

WriteLiteral("\r\n                                               ng-model=\"priceBreak.startQty\"");

WriteLiteral(" />\r\n                                        <em>[% translate \'to\' %]</em>\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox txt qty-2\"");

WriteLiteral("\r\n                                               ng-show=\"!$last\"");

WriteLiteral("\r\n                                               ng-disabled=\"true\"");

WriteLiteral("\r\n                                               ng-model=\"priceBreak.endQty\"");

WriteLiteral(" />\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"txt qty-2 tst_quoteLineCalculator_to\"");

WriteLiteral(" data-attr-name=\"[% translate \'Max\' %]\"");

WriteLiteral("\r\n                                               ng-class=\"{ \'input-validation-error\': (vm.invalidQty) && !vm.endQtyIsValid($index) }\"");

WriteLiteral("\r\n                                               ng-model=\"vm.displayMaxQty\"");

WriteLiteral("\r\n                                               ng-show=\"$last\"");

WriteLiteral("\r\n                                               ng-keypress=\"vm.qtyEndKeyPress($event,$index)\"");

WriteLiteral("\r\n                                               ng-blur=\"vm.updateMaxQty($event,$index)\"");

WriteLiteral(" />\r\n                                    </td>\r\n                                    <td");

WriteLiteral(" class=\"col-2\"");

WriteLiteral(">\r\n                                        <strong");

WriteLiteral(" class=\"show-for-small\"");

WriteLiteral(">[% translate \'Price\' %]</strong>\r\n                                        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"txt price-1 braretia-price\"");

WriteLiteral("\r\n                                               name=\"{{$index}}_price\"");

WriteLiteral("\r\n                                               ng-model=\"priceBreak.price\"");

WriteLiteral("\r\n                                               ng-class=\"{ \'input-validation-error\': (vm.priceRequired || vm.invalidPrice) && !vm.priceIsValid($index) }\"");

WriteLiteral("\r\n                                               data-rule-required=\"true\"");

WriteLiteral("\r\n                                               data-msg-required=\"{{::\'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Price\' EscapeSingleQuotes %]\')}}\"");

WriteLiteral("\r\n                                               data-rule-min=\"{{vm.quoteLine.pricingRfq.minimumPriceAllowed > 0 ? vm.quoteLine.pricingRfq.minimumPriceAllowed : \'false\'}}\"");

WriteLiteral("\r\n                                               data-msg-min=\"[% siteMessage \'Rfq_InvalidLinePrice\' %]\"");

WriteLiteral("\r\n                                               ng-change=\"vm.validateQuoteLineCalculatorForm()\"");

WriteLiteral("/>\r\n                                    </td>\r\n                                    <td");

WriteLiteral(" class=\"col-3\"");

WriteLiteral(">\r\n                                        <button");

WriteLiteral(" ng-click=\"vm.openCalculator($index)\"");

WriteLiteral(" ng-show=\"vm.hasCalculationMethods && !(vm.showCalculator && vm.currentCalculatorLineIndex == {{$index}})\"");

WriteLiteral(" class=\"btn secondary btn-calc tst_quoteLineCalculator_calculator\"");

WriteLiteral(" type=\"button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-calculator\"");

WriteLiteral("></i><span>[% translate \'Calculate\' %]</span></button>\r\n                                        <button");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.priceBreaks.length > 1 && !vm.quote.isJobQuote\"");

WriteLiteral(" ng-click=\"vm.removeLine($index)\"");

WriteLiteral(" class=\"btn tertiary btn-remove braretia-deleteBreak\"");

WriteLiteral(" type=\"button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-x-1\"");

WriteLiteral("></i><span>[% translate \'Remove\' %]</span></button>\r\n                                    </td>\r\n                                </tr>\r\n                            </tbody>\r\n                        </table>\r\n\r\n                        <div");

WriteLiteral(" class=\"add-price-breaks\"");

WriteLiteral(" ng-if=\"!vm.quote.isJobQuote\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(" id=\"tst_quoteLineCalculator_addPriceBreaks\"");

WriteLiteral(" ng-click=\"vm.addPriceBreak()\"");

WriteLiteral(" ng-show=\"vm.quoteLine.pricingRfq.priceBreaks.length < vm.maxPriceBreaks\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" class=\"icon-plus\"");

WriteLiteral("></i>[% translate \'Price Breaks\' %]\r\n                            </a>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"validation-summary-errors\"");

WriteLiteral(" ng-if=\"vm.priceRequired || vm.invalidPrice || vm.invalidPercent || vm.invalidQty\"");

WriteLiteral(">\r\n                            <ul>\r\n                                <li");

WriteLiteral(" ng-show=\"vm.priceRequired\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" class=\"error\"");

WriteLiteral(">{{::\'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'[% translate \'Price\' EscapeSingleQuotes %]\')}}</label>\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"vm.invalidPrice || vm.invalidPercent\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" class=\"error\"");

WriteLiteral(">[% siteMessage \'Rfq_InvalidLinePrice\' %]</label>\r\n                                </li>\r\n                                <li");

WriteLiteral(" ng-show=\"vm.invalidQty\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" class=\"error\"");

WriteLiteral(">[% siteMessage \'Rfq_InvalidQty\' %]</label>\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" ng-click=\"vm.clearBreaks()\"");

WriteLiteral(" class=\"btn tertiary btn-clear\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Clear\' %]</button>\r\n                            <button");

WriteLiteral(" ng-click=\"vm.applyQuoteBreaks()\"");

WriteLiteral(" ng-disabled=\"vm.disableSubmit\"");

WriteLiteral(" class=\"btn primary btn-apply-quote braretia-btnApplyQuote\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Apply Quote\' %]</button>\r\n                            <button");

WriteLiteral(" ng-click=\"vm.closeModal(\'.popup-quote-item\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </form>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
