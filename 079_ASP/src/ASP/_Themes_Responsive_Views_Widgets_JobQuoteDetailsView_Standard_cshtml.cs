namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/JobQuoteDetailsView/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_JobQuoteDetailsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_JobQuoteDetailsView_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" ng-controller=\"JobQuoteDetailsController as vm\"");

            WriteLiteral(" ng-cloak");

            WriteLiteral("\r\n     checkout-address-url=\"[% urlForPage \'CheckoutAddressPage\' %]\"");

            WriteLiteral(">\r\n    <div");

            WriteLiteral(" ng-show=\"vm.job\"");

            WriteLiteral(">\r\n        <div");

            WriteLiteral(" class=\"row\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" class=\"large-5 columns col-details\"");

            WriteLiteral(">\r\n                <h2>[% translate \'Job Number\' %]: <span");

            WriteLiteral(" ng-bind=\"vm.job.orderNumber\"");

            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Name\' %]: <span");

            WriteLiteral(" ng-bind=\"vm.job.jobName\"");

            WriteLiteral("></span></h2>\r\n                <h2>[% translate \'Expiration Date\' %]: <s" +
"pan");

            WriteLiteral(" ng-bind=\"vm.job.expirationDate | date:\'shortDate\'\"");

            WriteLiteral("></span></h2>\r\n            </div>\r\n        </div>\r\n        <form");

            WriteLiteral(" id=\"jobQuoteDetails\"");

            WriteLiteral(" novalidate>\r\n            <div");

            WriteLiteral(" class=\"overflow-table none\"");

            WriteLiteral(">\r\n                <table");

            WriteLiteral(" class=\"info-tbl job-items\"");

            WriteLiteral(">\r\n                    <tbody>\r\n                        <tr>\r\n                   " +
"         <th");

            WriteLiteral(" class=\"col-desc\"");

            WriteLiteral(">[% translate \'Description\' %]</th>\r\n                            <th");

            WriteLiteral(" class=\"col-qty-job\"");

            WriteLiteral(">[% translate \'Job Qty\' %]</th>\r\n                            <th");

            WriteLiteral(" class=\"col-qty-sold\"");

            WriteLiteral(">[% translate \'Purchased Qty\' %]</th>\r\n                            <th");

            WriteLiteral(" class=\"col-qty-remaining\"");

            WriteLiteral(">[% translate \'Qty Remaining\' %]</th>\r\n                            <th");

            WriteLiteral(" ng-if=\"vm.job.isEditable\"");

            WriteLiteral(" class=\"col-qty-order\"");

            WriteLiteral(">[% translate \'Order Qty\' %]</th>\r\n                        </tr>\r\n           " +
"             <tr");

            WriteLiteral(" ng-repeat=\"product in vm.job.jobQuoteLineCollection\"");

            WriteLiteral(">\r\n                            <td");

            WriteLiteral(" class=\"col-desc\"");

            WriteLiteral(">\r\n                                <braretia-product-brand");

            WriteLiteral(" product=\"product\"");

            WriteLiteral("></braretia-product-brand>\r\n                                <div");

            WriteLiteral(" class=\"item-name\"");

            WriteLiteral(">\r\n                                    <a");

            WriteLiteral(" ng-href=\"{{product.productUri}}\"");

            WriteLiteral(" ng-bind=\"product.shortDescription\"");

            WriteLiteral("></a>\r\n                                </div>\r\n                         " +
"       <div");

            WriteLiteral(" class=\"item-num\"");

            WriteLiteral(">\r\n                                    <span");

            WriteLiteral(" class=\"item-num-sku\"");

            WriteLiteral(" ng-bind=\"product.erpNumber\"");

            WriteLiteral("></span>\r\n                                    <span");

            WriteLiteral(" ng-if=\"product.manufacturerItem\"");

            WriteLiteral(" class=\"item-num-mfg\"");

            WriteLiteral(">[% translate \'MFG #\' %]: {{product.manufacturerItem}}</span>\r\n            " +
"                    </div>\r\n                                <div");

            WriteLiteral(" class=\"availability\"");

            WriteLiteral(">\r\n                                    <span");

            WriteLiteral(" ng-if=\"product.availability.messageType != \'[[Model.AvailabilityMessage_No" +
"Message]]\'\"");

            WriteLiteral("\r\n                                          ng-class=\"{\'instock\': pro" +
"duct.availability.messageType == \'[[Model.AvailabilityMessage_Available]]\', \'l" +
"owstock\': product.availability.messageType == \'[[Model.AvailabilityMessage_Low" +
"Stock]]\', \'outstock\': product.availability.messageType == \'[[Model.Availabilit" +
"yMessage_OutOfStock]]\'}\"");

            WriteLiteral("\r\n                                          class=\"instock\"");

            WriteLiteral("\r\n                                          ng-bind=\"product.availabi" +
"lity.message\"");

            WriteLiteral("></span>\r\n                                </div>\r\n                        " +
"        <div");

            WriteLiteral(" ng-if=\"product.pricing\"");

            WriteLiteral(" class=\"pricing\"");

            WriteLiteral(">\r\n                                    <span");

            WriteLiteral(" class=\"item-price\"");

            WriteLiteral(" ng-bind=\"product.pricing.unitNetPriceDisplay\"");

            WriteLiteral("></span>\r\n                                    <span");

            WriteLiteral(" class=\"um displayUnitOfMeasure braretia-uomDisplay\"");

            WriteLiteral(" ng-bind=\"product.unitOfMeasureDescription || product.unitOfMeasureDisplay" +
"\"");

            WriteLiteral("></span>\r\n                                </div>\r\n                          " +
"  </td>\r\n                            <td");

            WriteLiteral(" class=\"col-qty-job\"");

            WriteLiteral(" ng-bind=\"product.qtyOrdered\"");

            WriteLiteral("></td>\r\n                            <td");

            WriteLiteral(" class=\"col-qty-sold\"");

            WriteLiteral(" ng-bind=\"product.qtySold\"");

            WriteLiteral("></td>\r\n                            <td");

            WriteLiteral(" class=\"col-qty-remaining\"");

            WriteLiteral(" ng-bind=\"vm.quantityRemaining(product)\"");

            WriteLiteral("></td>\r\n                            <td");

            WriteLiteral(" ng-if=\"vm.job.isEditable\"");

            WriteLiteral(" class=\"col-qty-order\"");

            WriteLiteral(">\r\n                                <input");

            WriteLiteral(" type=\"text\"");

            WriteLiteral("\r\n                                       id=\"qtyOrder_{{$index}}\"");

            WriteLiteral("\r\n                                       class=\"numerictextbox\"");

            WriteLiteral("\r\n                                       name=\"qtyOrder_{{$index}}\"");

            WriteLiteral("\r\n                                       ng-model=\"product.qtyRequested\"" +
"");

            WriteLiteral("\r\n                                       ng-disabled=\"vm.quantityRemainin" +
"g(product) <= 0\"");

            WriteLiteral("\r\n                                       data-rule-max=\"{{vm.quantityRem" +
"aining(product)}}\"");

            WriteLiteral("\r\n                                       data-msg-max=\"[% translate \'Orde" +
"r quantity exceeds quantity remaining\' %]\"");

            WriteLiteral(" />\r\n                            </td>\r\n                        </tr>\r\n  " +
"                  </tbody>\r\n                </table>\r\n            </div>\r\n    " +
"        <div");

            WriteLiteral(" ng-if=\"vm.job.isEditable\"");

            WriteLiteral(" class=\"sub-amount\"");

            WriteLiteral(">\r\n                <span>[% translate \'Sub-Total\' %]:</span>\r\n            " +
"    <span");

            WriteLiteral(" id=\"jobSubTotal\"");

            WriteLiteral(" ng-bind=\"vm.orderTotal() | currency:vm.job.currencySymbol\"");

            WriteLiteral("></span>\r\n            </div>\r\n            <button");

            WriteLiteral(" ng-if=\"vm.job.isEditable && !vm.job.failedToGetRealTimeInventory\"");

            WriteLiteral(" class=\"btn primary\"");

            WriteLiteral(" ng-disabled=\"!vm.orderTotal() > 0\"");

            WriteLiteral(" ng-click=\"vm.generateOrder()\"");

            WriteLiteral(" type=\"submit\"");

            WriteLiteral(" id=\"generateOrderBtn\"");

            WriteLiteral(">[% translate \'Generate Order\' %]</button>\r\n        </form>\r\n    </div" +
">\r\n    <div");

            WriteLiteral(" ng-show=\"vm.validationMessage\"");

            WriteLiteral(">\r\n        {{vm.validationMessage}}\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
