#pragma warning disable 1591

namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RequisitionView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_RequisitionView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_RequisitionView_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"RequisitionsController as vm\"");

WriteLiteral(" ng-cloak");

WriteLiteral("\r\n            update-item-message=\"[% siteMessage \'Requisition_ItemUpdated\' %]\"");

WriteLiteral("\r\n            delete-item-message=\"[% siteMessage \'Requisition_ItemDeleted\' %]\"");

WriteLiteral("\r\n            delete-order-line-message=\"[% siteMessage \'Requisition_OrderLineDeleted\' %" +
"]\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-if=\"vm.pagination.totalItemCount > 0\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" class=\"results-count\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"result-num\"");

WriteLiteral(" ng-bind=\"vm.pagination.totalItemCount\"");

WriteLiteral("></span>\r\n            <span");

WriteLiteral(" class=\"result-lbl\"");

WriteLiteral(">{{ \'[% translate \'Requisitions\' EscapeSingleQuotes %]\'.toLowerCase() }}</s" +
"pan>\r\n        </h3>\r\n        <p");

WriteLiteral(" class=\"error\"");

WriteLiteral(" style=\"visibility: hidden\"");

WriteLiteral(">Error messaging.</p>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.addAllToCart();\"");

WriteLiteral(" class=\"btn primary btn-add-cart braretia-addRequisitionToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</a>\r\n        </div>\r\n        <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getRequisitions()\"");

WriteLiteral("></braretia-pager>\r\n        <form");

WriteLiteral(" name=\"requisitionForm\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"large-12 columns item-list cart-items\"");

WriteLiteral(" ng-repeat=\"requisition in vm.requisitionCollection.requisitions\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" id=\"tst_requisition_{{::requisition.productId}}_{{::requisition.unitOfMeasure}}\"");

WriteLiteral(" class=\"row item-block checkout-item\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-3 columns item-thumb\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" ng-href=\"{{ requisition.productUri }}\"");

WriteLiteral(">\r\n                                <img");

WriteLiteral(" ng-src=\"{{ requisition.smallImagePath }}\"");

WriteLiteral(" alt=\"{{ requisition.AltText }}\"");

WriteLiteral(" />\r\n                            </a>\r\n                        </div>\r\n                  " +
"      <div");

WriteLiteral(" class=\"small-9 columns item-details\"");

WriteLiteral(">\r\n                            <braretia-product-brand");

WriteLiteral(" product=\"requisition\"");

WriteLiteral("></braretia-product-brand>\r\n                            <braretia-product-name");

WriteLiteral(" product=\"requisition\"");

WriteLiteral("></braretia-product-name>\r\n\r\n                            <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(">\r\n                                <braretia-product-price");

WriteLiteral(" product=\"vm.convertForPrice(requisition)\"");

WriteLiteral("></braretia-product-price>\r\n\r\n                                <braretia-" +
"unit-of-measure-display");

WriteLiteral(" product=\"requisition\"");

WriteLiteral("> </braretia-unit-of-measure-display>\r\n\r\n                                <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(">\r\n                                    <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"requisition.id\"");

WriteLiteral(" break-prices=\"requisition.breakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                </div>\r\n       " +
"                     </div>\r\n\r\n                            <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                    <strong>[% translate \'QTY_quantity\' %]:</strong" +
"> <span");

WriteLiteral(" ng-bind=\"requisition.qtyOrdered\"");

WriteLiteral("></span>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(" ng-bind=\"requisition.pricing.extendedUnitNetPriceDisplay\"");

WriteLiteral("></div>\r\n                            </div>\r\n                        </div>\r\n           " +
"         </li>\r\n                    <li");

WriteLiteral(" class=\"row req-approve\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-6 columns view-req\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" id=\"tst_view_requisition_{{::requisition.productId}}_{{::requisition.unitOfMeasure}}" +
"\"");

WriteLiteral(" class=\"btn secondary btn-view-requisitions\"");

WriteLiteral(" ng-click=\"vm.openRequisition(requisition.id);\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(">[% translate \'View Requisitions\' %]</a>\r\n                        </div>\r\n          " +
"              <div");

WriteLiteral(" class=\"small-6 columns approve-req\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" class=\"input-lbl rq-approve\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" name=\"approved\"");

WriteLiteral(" ng-model=\"requisition.isApproved\"");

WriteLiteral(" ng-change=\"vm.changeApprovedList(requisition)\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(">[% translate \'Approve\' %]\r\n                            </label>\r\n                 " +
"       </div>\r\n                    </li>\r\n                </ul>\r\n            </div>\r\n        " +
"</form>\r\n        <div");

WriteLiteral(" style=\"margin-top: 10px;\"");

WriteLiteral(">\r\n            <braretia-pager");

WriteLiteral(" pagination=\"vm.pagination\"");

WriteLiteral(" storage-key=\"vm.paginationStorageKey\"");

WriteLiteral(" update-data=\"vm.getRequisitions()\"");

WriteLiteral("></braretia-pager>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"vm.addAllToCart();\"");

WriteLiteral(" class=\"btn primary btn-add-cart braretia-addRequisitionToCart\"");

WriteLiteral(">[% translate \'Add to Cart\' %]</a>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"search-no-results\"");

WriteLiteral(" ng-if=\"vm.pagination.totalItemCount === 0\"");

WriteLiteral(" ng-cloak>\r\n        <h3>[% translate \'No requisitions found.\' %]</h3>\r\n    </div>" +
"\r\n\r\n    <div");

WriteLiteral(" id=\"popup-requisition\"");

WriteLiteral(" class=\"popup-requisition ma-requisition-approval reveal-modal\"");

WriteLiteral(" data-reveal");

WriteLiteral(" data-options=\"close_on_background_click: false;\"");

WriteLiteral(" data-reveal-init>\r\n        <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row req-top\"");

WriteLiteral(" ng-if=\"vm.requisition\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"large-4 columns\"");

WriteLiteral(">\r\n                    <h3>[% translate \'Viewing Requisitions For\' %]:</h3>\r\n         " +
"       </div>\r\n                <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"row order-details\"");

WriteLiteral(">\r\n                        <ul");

WriteLiteral(" class=\"large-12 columns item-list cart-items\"");

WriteLiteral(">\r\n                            <li");

WriteLiteral(" class=\"row item-block checkout-item\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"small-3 columns item-thumb\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" ng-href=\"{{ vm.requisition.productUri }}\"");

WriteLiteral(">\r\n                                        <img");

WriteLiteral(" ng-src=\"{{ vm.requisition.smallImagePath }}\"");

WriteLiteral(" alt=\"{{ vm.requisition.altText }}\"");

WriteLiteral("/>\r\n                                    </a>\r\n                                </div>\r\n " +
"                               <div");

WriteLiteral(" class=\"small-9 columns item-details\"");

WriteLiteral(">\r\n                                    <braretia-product-brand");

WriteLiteral(" product=\"vm.requisition\"");

WriteLiteral("></braretia-product-brand>\r\n                                    <braretia-product-name");

WriteLiteral(" product=\"vm.requisition\"");

WriteLiteral("></braretia-product-name>\r\n                                    <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(">\r\n                                        <braretia-product-price");

WriteLiteral(" product=\"vm.convertForPrice(vm.requisition)\"");

WriteLiteral("></braretia-product-price>\r\n      " +
"                                  <braretia-unit-of-measure-display");

WriteLiteral(" product=\"vm.requisition\"");

WriteLiteral("> </braretia-unit-of-measure-display>\r\n                                        <div");

WriteLiteral(" class=\"quantity-pricing\"");

WriteLiteral(">\r\n                                            <braretia-quantity-break-pricing");

WriteLiteral(" product-id=\"vm.requisition.id\"");

WriteLiteral(" break-prices=\"vm.requisition.breakPrices\"");

WriteLiteral("></braretia-quantity-break-pricing>\r\n                                        </div>\r" +
"\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                            <strong>[% translate \'QTY_quantity\' %]:" +
"</strong> <span");

WriteLiteral(" ng-bind=\"vm.requisition.qtyOrdered\"");

WriteLiteral("></span>\r\n                                        </div>\r\n                               " +
"         <div");

WriteLiteral(" id=\"tst_popup_requisition_subtotal\"");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(" ng-bind=\"vm.requisition.pricing.extendedUnitNetPriceDisplay\"");

WriteLiteral("></div>\r\n                                    </div>\r\n                                </div>" +
"\r\n                                <div");

WriteLiteral(" class=\"medium-9 large-9 columns item-code-notes\"");

WriteLiteral(" ng-if=\"vm.requisition.costCode || vm.requisition.notes\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" ng-show=\"vm.requisition.costCode\"");

WriteLiteral(" class=\"medium-6 large-6 columns cost-code\"");

WriteLiteral(">\r\n                                            <strong>[% translate \'Cost Code\' %]:</st" +
"rong>\r\n                                            <span");

WriteLiteral(" ng-bind=\"vm.requisition.costCode\"");

WriteLiteral("></span>\r\n                                        </div>\r\n                          " +
"              <div");

WriteLiteral(" ng-show=\"vm.requisition.notes\"");

WriteLiteral(" class=\"medium-6 large-6 columns item-notes\"");

WriteLiteral(">\r\n                                            <strong>[% translate \'Item Notes\' %]:</s" +
"trong>\r\n                                            <span");

WriteLiteral(" ng-bind=\"vm.requisition.notes\"");

WriteLiteral("></span>\r\n                                        </div>\r\n                              " +
"      </div>\r\n                                </div>\r\n                            </li>\r\n       " +
"                 </ul>\r\n                    </div>\r\n                </div>\r\n            </div>\r" +
"\n            <p");

WriteLiteral(" ng-bind=\"vm.message\"");

WriteLiteral("></p>\r\n            <div");

WriteLiteral(" class=\"overflow-table large requisition\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr>\r\n                            <" +
"th");

WriteLiteral(" class=\"col-qty-remove\"");

WriteLiteral("><span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">[% translate \'QTY_quantity\' %] / [% translate \'Remove\' %]</span></th>\r\n             " +
"               <th");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(">[% translate \'Date\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-cost-code\"");

WriteLiteral(">[% translate \'Cost Code\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-first-name\"");

WriteLiteral(">[% translate \'First Name\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-last-name\"");

WriteLiteral(">[% translate \'Last Name\' %]</th>\r\n                            <th");

WriteLiteral(" class=\"col-username\"");

WriteLiteral(">[% translate \'Username\' %]</th>\r\n                        </tr>\r\n                 " +
"       <tr");

WriteLiteral(" class=\"tst_popup_requisition_line\"");

WriteLiteral(" ng-repeat=\"requisitionLine in vm.requisition.requisitionLineCollection.requisitionLi" +
"nes\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"col-qty-remove\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" class=\"sticky-first\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" name=\"qty\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"txt numerictextbox\"");

WriteLiteral(" ng-model=\"requisitionLine.qtyOrdered\"");

WriteLiteral(" ng-blur=\"vm.patchRequisitionLine(requisitionLine)\"");

WriteLiteral(" />\r\n                                    <a");

WriteLiteral(" id=\"tst_popup_requisition_line_{{::$index}}_remove\"");

WriteLiteral(" class=\"btn tertiary btn-remove\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" data-removerequisition=\"true\"");

WriteLiteral(" ng-click=\"vm.deleteRequisitionLine(requisitionLine)\"");

WriteLiteral(">X</a>\r\n                                </span>\r\n                            </td>\r\n   " +
"                         <td");

WriteLiteral(" class=\"col-date\"");

WriteLiteral(" ng-bind=\"requisitionLine.orderDate | date:\'shortDate\'\"");

WriteLiteral("></td>\r\n                            <td");

WriteLiteral(" class=\"col-cost-code\"");

WriteLiteral(" ng-bind=\"requisitionLine.costCode\"");

WriteLiteral("></td>\r\n                            <td");

WriteLiteral(" class=\"col-first-name\"");

WriteLiteral(" ng-bind=\"requisitionLine.firstName\"");

WriteLiteral("></td>\r\n                            <td");

WriteLiteral(" class=\"col-last-name\"");

WriteLiteral(" ng-bind=\"requisitionLine.lastName\"");

WriteLiteral("></td>\r\n                            <td");

WriteLiteral(" class=\"col-username\"");

WriteLiteral(" ng-bind=\"requisitionLine.userName\"");

WriteLiteral("></td>\r\n                        </tr>\r\n                    </tbody>\r\n              " +
"  </table>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn primary btn-done\"");

WriteLiteral(" onclick=\"javascript:$(\'#closeReveal\').click(); return false;\"");

WriteLiteral(">[% translate \'Done\' %]</a>\r\n            </div>\r\n        </div>\r\n        <a");

WriteLiteral(" id=\"closeReveal\"");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
