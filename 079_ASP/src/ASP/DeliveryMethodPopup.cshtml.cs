namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\Account\DeliveryMethodPopup.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Account\DeliveryMethodPopup.cshtml"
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/DeliveryMethodPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_DeliveryMethodPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Account_DeliveryMethodPopup_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<div");

WriteLiteral(" id=\"deliveryMethodPopup\"");

WriteLiteral(" class=\"reveal-modal tiny delivery-method-popup\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <braretia-delivery-method");

WriteLiteral(" session=\"vm.session\"");

WriteLiteral(" fulfillment-method=\"vm.fulfillmentMethod\"");

WriteLiteral(" pick-up-warehouse=\"vm.pickUpWarehouse\"");

WriteLiteral(" update-session-on-change=\"true\"");

WriteLiteral(" prefix=\"popup\"");

WriteLiteral("></braretia-delivery-method>\r\n        <a");

WriteLiteral(" data-test-selector=\"tst_deliveryMethodPopup_closeIcon\"");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
