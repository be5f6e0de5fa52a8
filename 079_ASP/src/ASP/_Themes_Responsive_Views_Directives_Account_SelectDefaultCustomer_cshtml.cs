namespace ASP {
    using System.Web;
    #line 3 "..\..\Themes\Responsive\Views\Directives\Account\SelectDefaultCustomer.cshtml"
    using System.Web.Mvc;

    #line default
    #line hidden
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\Account\SelectDefaultCustomer.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/SelectDefaultCustomer.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_SelectDefaultCustomer_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        
        
        #line hidden
        public _Themes_Responsive_Views_Directives_Account_SelectDefaultCustomer_cshtml() {
        }
        
        public override void Execute() {
WriteLiteral("<div");

WriteLiteral(" id=\"tst_selectDefaultCustomer\"");

WriteLiteral(" class=\"medium-6 large-6 columns manage-subs\"");

WriteLiteral(" ng-show=\"vm.billTos && vm.showSelectDefaultCustomer\"");

WriteLiteral(">\r\n    <h3>[% translate \'Default Billing & Shipping\' %]</h3>\r\n    <span>[% siteM" +
"essage \'DefaultCustomer_SectionLabel\' %]</span>\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"row pw-unsub\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"small-5 columns\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"notUseDefaultCustomer\"");

WriteLiteral(">[% translate \'Do not use defaults\' %]</label>\r\n            </div>\r\n            <d" +
"iv");

WriteLiteral(" class=\"small-7 columns\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" id=\"notUseDefaultCustomer\"");

WriteLiteral(" class=\"tst_selectDefaultCustomer_notUseDefaultCustomer\"");

WriteLiteral(" ng-value=\"false\"");

WriteLiteral(" ng-model=\"vm.useDefaultCustomer\"");

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"row pw-sub\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"small-5 columns\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"useDefaultCustomer\"");

WriteLiteral(">[% translate \'Use defaults\' %]</label>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"small-7 columns\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" id=\"useDefaultCustomer\"");

WriteLiteral(" class=\"tst_selectDefaultCustomer_useDefaultCustomer\"");

WriteLiteral(" ng-value=\"true\"");

WriteLiteral(" ng-model=\"vm.useDefaultCustomer\"");

WriteLiteral(">\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-show=\"vm.useDefaultCustomer\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"select-step select-customer-step\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"selectBillTo\"");

WriteLiteral(">[% translate \'Billing Address\' %]</label>\r\n                <select");

WriteLiteral(" class=\"billto-selector tst_selectDefaultCustomer_billToSelector\"");

WriteLiteral(" id=\"selectBillTo\"");

WriteLiteral(" name=\"selectedBillTo\"");

WriteLiteral("\r\n                        ng-model=\"vm.billTo\"");

WriteLiteral(" ng-change=\"vm.changeBillTo()\"");

WriteLiteral("\r\n                        ng-options=\"billTo.label for billTo in vm.billTos\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select Billing Address\' %]</option>\r\n                </select>\r\n    " +
"        </div>\r\n            <braretia-delivery-method");

WriteLiteral(" ng-if=\"vm.enableWarehousePickup\"");

WriteLiteral(" session=\"vm.session\"");

WriteLiteral(" fulfillment-method=\"vm.fulfillmentMethod\"");

WriteLiteral(" pick-up-warehouse=\"vm.pickUpWarehouse\"");

WriteLiteral(" prefix=\"account\"");

WriteLiteral("></braretia-delivery-method>\r\n            <div");

WriteLiteral(" class=\"select-step select-ship-step\"");

WriteLiteral(" ng-show=\"vm.billTo\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" ng-show=\"!vm.enableWarehousePickup || vm.fulfillmentMethod === \'Ship\'\"");

WriteLiteral(" for=\"selectShipTo\"");

WriteLiteral(">[% translate \'Shipping Address\' %]</label>\r\n                <label");

WriteLiteral(" ng-show=\"vm.enableWarehousePickup && vm.fulfillmentMethod === \'PickUp\'\"");

WriteLiteral(" for=\"selectShipTo\"");

WriteLiteral(">[% translate \'Recipient Address\' %]</label>\r\n                <select");

WriteLiteral(" name=\"selectShipTo\"");

WriteLiteral(" class=\"shipto-selector tst_selectDefaultCustomer_shipToSelector\"");

WriteLiteral(" id=\"selectShipTo\"");

WriteLiteral("\r\n                        ng-model=\"vm.shipTo\"");

WriteLiteral("\r\n                        ng-options=\"shipTo.label for shipTo in vm.billTo.shipTos\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" ng-bind=\"!vm.enableWarehousePickup || vm.fulfillmentMethod === \'Ship\' ? \'[% transla" +
"te \'Select Shipping Address\' EscapeSingleQuotes %]\' : \'[% translate \'Select Recip" +
"ient Address\' EscapeSingleQuotes %]\'\"");

WriteLiteral(" value=\"\"");

WriteLiteral("></option>\r\n                </select>\r\n            </div>\r\n        </div>\r\n    " +
"    <div");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_selectDefaultCustomer_saveDefaultCustomer\"");

WriteLiteral(" ng-show=\"vm.showSaveButton()\"");

WriteLiteral(" ng-click=\"vm.setCustomer()\"");

WriteLiteral(" class=\"btn primary btn-save\"");

WriteLiteral(">[% translate \'Save Changes\' %]</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
