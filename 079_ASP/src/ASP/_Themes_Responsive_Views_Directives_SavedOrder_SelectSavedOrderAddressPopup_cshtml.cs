namespace ASP {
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
    using Jalnotec.Admin;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.ContentLibrary.Providers.Navigation;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Messages;
    using Jalnotec.WebFramework.Content.Tags;
    using Jalnotec.WebFramework.HtmlHelpers;
    using Jalnotec.WebFramework.Mvc;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/SavedOrder/SelectSavedOrderAddressPopup.cshtml" +
        "")]
    public class _Themes_Responsive_Views_Directives_SavedOrder_SelectSavedOrderAddressPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Directives_SavedOrder_SelectSavedOrderAddressPopup_cshtml() {
        }
        public override void Execute() {
            WriteLiteral("<div");

WriteLiteral(" id=\"popup-select-saved-order-address\"");

WriteLiteral(" class=\"reveal-modal popup-select-saved-order-address\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Saved Order Address\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    [% siteMessage \'SavedOrder_AddressSelect\' %]\r\n                </div>\r\n" +
"                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"use-current-no\"");

WriteLiteral(" class=\"tst_selectCustomerPopup_useFromOrder\"");

WriteLiteral(" name=\"selected-address\"");

WriteLiteral(" ng-model=\"vm.useCustomerFrom\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"order\"");

WriteLiteral(" />\r\n                    <label");

WriteLiteral(" for=\"use-current-no\"");

WriteLiteral("><h3>[% translate \'Saved Order\' %]</h3></label>\r\n                </div>\r\n         " +
"       <div");

WriteLiteral(" class=\"row  address-info\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-6 large-6 columns bill-info\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Billing Information\' %]</h4>" +
"\r\n                        </div>\r\n                        <braretia-address-displ" +
"ay");

WriteLiteral(" address=\"vm.cart.billTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                    </div>\r\n                    <div" +
"");

WriteLiteral(" class=\"medium-6 large-6 columns ship-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'Ship\' || !vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Shipping Information\' %]" +
"</h4>\r\n                        </div>\r\n                        <braretia-address-dis" +
"play");

WriteLiteral(" address=\"vm.cart.shipTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                    </div>\r\n                    " +
"<div");

WriteLiteral(" class=\"medium-6 large-6 columns pick-up-info\"");

WriteLiteral(" ng-if=\"vm.cart.fulfillmentMethod === \'PickUp\' && vm.cart.defaultWarehouse\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Pick Up Location\' %]</h4" +
">\r\n                        </div>\r\n                        <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.cart.defaultWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n                    </div>\r\n                </div>\r\n    " +
"            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"use-current-yes\"");

WriteLiteral(" class=\"tst_selectCustomerPopup_useFromSession\"");

WriteLiteral(" name=\"selected-address\"");

WriteLiteral(" ng-model=\"vm.useCustomerFrom\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" value=\"session\"");

WriteLiteral(" />\r\n                    <label");

WriteLiteral(" for=\"use-current-yes\"");

WriteLiteral("><h3>[% translate \'Currently Selected\' %]</h3></label>\r\n                </div>" +
"\r\n                <div");

WriteLiteral(" class=\"row address-info\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-6 large-6 columns bill-info\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Billing Information\' %]</h" +
"4>\r\n                        </div>\r\n                        <braretia-address-display");

WriteLiteral(" address=\"vm.session.billTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                    </div>\r\n                    " +
"<div");

WriteLiteral(" class=\"medium-6 large-6 columns ship-info\"");

WriteLiteral(" ng-if=\"vm.session.fulfillmentMethod === \'Ship\' || !vm.session.pickUpWarehouse\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Shipping Information\' %]<" +
"/h4>\r\n                        </div>\r\n                        <braretia-address-displa" +
"y");

WriteLiteral(" address=\"vm.session.shipTo\"");

WriteLiteral(" show-email=\"false\"");

WriteLiteral("></braretia-address-display>\r\n                    </div>\r\n                    <d" +
"iv");

WriteLiteral(" class=\"medium-6 large-6 columns pick-up-info\"");

WriteLiteral(" ng-if=\"vm.session.fulfillmentMethod === \'PickUp\' && vm.session.pickUpWarehouse" +
"\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                            <h4>[% translate \'Pick Up Location\' %]</h4>\r\n   " +
"                     </div>\r\n                        <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.session.pickUpWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n                    </div>\r\n                </div>\r" +
"\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_selectCustomerPopup_cancel\"");

WriteLiteral(" ng-click=\"vm.closeModal(\'#popup-select-saved-order-address\')\"");

WriteLiteral(" class=\"btn secondary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_selectCustomerPopup_continue\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(" ng-click=\"vm.setCustomer()\"");

WriteLiteral(">[% translate \'Continue\' %]</button>\r\n                </div>\r\n            </di" +
"v>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
