#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;
    
    #line 1 "..\..\Themes\Responsive\Views\Widgets\CurrencySelector\Standard.cshtml"
    using Jalnotec.Common;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\CurrencySelector\Standard.cshtml"
    using Jalnotec.Data.Extensions;

    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\CurrencySelector\Standard.cshtml"
    using Jalnotec.WebFramework.IO;

    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Widgets\CurrencySelector\Standard.cshtml"
    using RazorGenerator.Mvc;
    
    #line default
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/CurrencySelector/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_CurrencySelector_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_CurrencySelector_Standard_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"CurrencyController as vm\"");

WriteLiteral(" class=\"widget-currency-selector [[Model.CssClass]]\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-show=\"vm.currencies.length > 1\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" ng-click=\"vm.openCurrenciesMenu($event)\"");

WriteLiteral(" class=\"sn-currency-selector\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" class=\"currency-button\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"currency-symbol\"");

WriteLiteral(" ng-bind=\"::vm.session.currency.currencySymbol\"");

WriteLiteral("></span>\r\n                <span");

WriteLiteral(" class=\"currency-label\"");

WriteLiteral(" ng-bind=\"::vm.session.currency.currencyCode\"");

WriteLiteral("></span>\r\n            </a>\r\n            <ul");

WriteLiteral(" ng-if=\"vm.showCurrenciesMenu\"");

WriteLiteral(" class=\"currencies-menu\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" ng-repeat=\"currency in vm.currencies\"");

WriteLiteral(" ng-class=\"{\'currency-current\': currency.id === vm.session.currency.id}\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"\"");

WriteLiteral(" ng-click=\"vm.setCurrency(currency.id)\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" class=\"currency-symbol\"");

WriteLiteral(" ng-bind=\"::currency.currencySymbol\"");

WriteLiteral("></span>\r\n                        <span");

WriteLiteral(" class=\"currency-label\"");

WriteLiteral(" ng-bind=\"::currency.description\"");

WriteLiteral("></span>\r\n                    </a>\r\n                </li>\r\n            </ul>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
