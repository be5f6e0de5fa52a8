namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\Account\DeliveryMethod.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Account\DeliveryMethod.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Core.Providers;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Core.Services;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Core.Translation;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Core.WebPageHelpers;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.Plugins.Security;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.WebFramework.HtmlOverrides.Html5;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.WebFramework.HtmlOverrides.Razor;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.WebFramework.UI;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Views\_ViewImports.cshtml"
    using Jalnotec.WebFramework.Utilities;
    
    #line default
    #line hidden
    using System.Web.Mvc.Html;
    using WebGrease.Css.Extensions;

    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/DeliveryMethod.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_DeliveryMethod_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Account_DeliveryMethod_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<div");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethodSection\"");

WriteLiteral(" class=\"delivery-method\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"ship-block\"");

WriteLiteral(">\r\n        <h3>[% translate \'Fulfillment Method\' %]</h3>\r\n        <div");

WriteLiteral(" class=\"delivery-method-options\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethod_shipOption\"");

WriteLiteral(" class=\"delivery-method-option\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"{{::vm.prefix}}-fulfillmentMethod\"");

WriteLiteral(" ng-change=\"vm.changeFulfillmentMethod()\"");

WriteLiteral(" ng-model=\"vm.fulfillmentMethod\"");

WriteLiteral(" value=\"Ship\"");

WriteLiteral(" id=\"{{::vm.prefix}}-shipMethod\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" for=\"{{::vm.prefix}}-shipMethod\"");

WriteLiteral(">[% translate \'Ship\' %]</label>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethod_pickUpOption\"");

WriteLiteral(" class=\"delivery-method-option\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"{{::vm.prefix}}-fulfillmentMethod\"");

WriteLiteral(" ng-change=\"vm.changeFulfillmentMethod()\"");

WriteLiteral(" ng-model=\"vm.fulfillmentMethod\"");

WriteLiteral(" value=\"PickUp\"");

WriteLiteral(" id=\"{{::vm.prefix}}-pickUpMethod\"");

WriteLiteral(" />\r\n                <label");

WriteLiteral(" for=\"{{::vm.prefix}}-pickUpMethod\"");

WriteLiteral(">[% translate \'Pick Up\' %]</label>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"!vm.session.isAuthenticated && vm.fulfillmentMethod === \'Ship\'\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"[% urlForPage \'SignInPage\' %]\"");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethod_signInLink\"");

WriteLiteral(" braretia-redirect-to-sign-in");

WriteLiteral(" return-to-url=\"true\"");

WriteLiteral(" class=\"sign-in fastClick\"");

WriteLiteral("><span>[% translate \'Sign in\' %]</span></a>\r\n            <span>[% translate \'or enter address during checkout\' %].</span>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethod_warehouseInfo\"");

WriteLiteral(" ng-if=\"vm.fulfillmentMethod === \'PickUp\'\"");

WriteLiteral(" class=\"pick-up-block\"");

WriteLiteral(">\r\n        <h3");

WriteLiteral(" ng-show=\"vm.showPickUpTitle\"");

WriteLiteral(">[% translate \'Pick Up Location\' %]</h3>\r\n        <braretia-warehouse-info");

WriteLiteral(" warehouse=\"vm.pickUpWarehouse\"");

WriteLiteral("></braretia-warehouse-info>\r\n        <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" id=\"tst_{{::vm.prefix}}_fulfillmentMethod_changeLink\"");

WriteLiteral(" ng-click=\"vm.openWarehouseSelectionModal()\"");

WriteLiteral(" class=\"warehouse-selection-link\"");

WriteLiteral(">[% translate \'Change\' %]</a>\r\n    </div>\r\n</div>");

        }
    }
}
