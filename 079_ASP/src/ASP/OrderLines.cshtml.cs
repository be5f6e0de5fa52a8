namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.Extensions;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/OrderLines.cshtml")]
    public class _Areas_Admin_Views_Data_OrderLines_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Data_OrderLines_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 3 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n            <thead>\r\n                <tr>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(" style=\"width: 100px;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 7 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Product Image"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 10 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Product Number"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 13 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Description"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("U/M"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 19 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Qty Ordered"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 22 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Unit Price"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 25 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Promo Applied"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 28 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Promo Name"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                    <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

            
            #line 31 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                      Write(TS.Invoke("Total Price"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n                    </th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r\n                <tr");

WriteLiteral(" ng-repeat-start=\"item in entityDetailsCtrl.model.orderLines track by item.id\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"width: 100px;\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"productimage\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.products[item.productId] && entityDetailsCtrl.products[item.productId].imagePath\"");

WriteLiteral(">\r\n                            <img");

WriteLiteral(" ng-src=\"{{ entityDetailsCtrl.products[item.productId].imagePath }}\"");

WriteLiteral(" style=\"max-width: 45px; max-height: 45px;\"");

WriteLiteral(" />\r\n                        </div>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"entityDetailsCtrl.products[item.productId].productNumber\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"item.description\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"item.unitOfMeasure\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"item.qtyOrdered | number\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"item.unitRegularPrice | number : 2\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"((item.unitRegularPrice-item.unitNetPrice)*item.qtyOrdered) | number : 2\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"item.promotionResult.promotion.name\"");

WriteLiteral("></span>\r\n                    </td>\r\n                    <td>\r\n                        <span");

WriteLiteral(" ng-bind=\"(item.unitNetPrice*item.qtyOrdered) | number : 2\"");

WriteLiteral("></span>\r\n                    </td>\r\n                </tr>\r\n                <tr ng-repeat-end");

WriteLiteral(" ng-if=\"item.notes || (item.customProperties && item.customProperties.length > 0)\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" colspan=\"9\"");

WriteLiteral(" class=\"extrainfo\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" ng-if=\"item.notes\"");

WriteLiteral(">\r\n                            <b>");

            
            #line 55 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                           Write(TS.Invoke("Line Notes:"));

            
            #line default
            #line hidden
WriteLiteral(" </b><span");

WriteLiteral(" ng-bind=\"item.notes\"");

WriteLiteral("></span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" ng-if=\"item.customProperties && item.customProperties.length > 0\"");

WriteLiteral(">\r\n                            <b>");

            
            #line 58 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
                           Write(TS.Invoke("Line Properties"));

            
            #line default
            #line hidden
WriteLiteral(": </b>\r\n                            <span");

WriteLiteral(" ng-repeat=\"cp in item.customProperties track by cp.id\"");

WriteLiteral(">\r\n                                {{entityDetailsCtrl.getCustomPropertyDisplay(cp) + ($las" +
"t ? \'\' : \',\')}}\r\n                            </span>\r\n                        </div>\r\n      " +
"              </td>\r\n                </tr>\r\n            </tbody>\r\n        </table>\r\n   " +
" </div>\r\n</div>\r\n<br />\r\n<div");

WriteLiteral(" class=\"grid-block columns wrap\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical columns__column medium-12 large-6\"");

WriteLiteral(">\r\n        <isa-customer-order-promotions-list");

WriteLiteral(" customer-order-number=\"{{entityDetailsCtrl.model.orderNumber}}\"");

WriteLiteral(" is-order-history=\"false\"");

WriteLiteral("></isa-customer-order-promotions-list>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"grid-block vertical columns__column medium-12 large-6\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" id=\"customerOrder_orderSubTotal\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 73 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Order Subtotal"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.orderSubTotal | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"customerOrder_shippingAndHandling\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 77 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Shipping & Handling"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.shippingAndHandling | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"customerOrder_totalTax\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.model.customerOrderTaxes.length == 0\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 81 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Total Tax"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.totalTax | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"customerOrder__customerOrderTax\"");

WriteLiteral(" ng-repeat=\"customerOrderTax in entityDetailsCtrl.model.customerOrderTaxes | orderBy:\'" +
"sortOrder\'\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 85 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>{{customerOrderTax.taxCode}} - {{customerOrderTax.taxDescription}}</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{customerOrderTax.taxAmount | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"customerOrder_promotionOrderDiscountTotal\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.promotionOrderDiscountTotal > 0\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 88 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Less Order Promotions"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.promotionOrderDiscountTotal | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"customerOrder_promotionShippingDiscountTotal\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.promotionShippingDiscountTotal > 0\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 92 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Less Shipping Promotions"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.promotionShippingDiscountTotal | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" id=\"customerOrder_orderGrandTotal\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 95 "..\..\Areas\Admin\Views\Data\OrderLines.cshtml"
       Write(Html.FormControl(item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Order Grand Total"));
WriteLiteralTo(__razor_template_writer, "</label>");}), item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"readonly orderTotals__amount\"");
WriteLiteralTo(__razor_template_writer, ">{{entityDetailsCtrl.orderGrandTotal | number : 2}}</div>");})));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
