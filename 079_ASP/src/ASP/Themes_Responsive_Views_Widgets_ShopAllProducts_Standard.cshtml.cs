#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.WebFramework.Mvc;

    #line 1 "..\..\Themes\Responsive\Views\Widgets\ShopAllProducts\Standard.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Widgets\ShopAllProducts\Standard.cshtml"
    using Jalnotec.Core.Interfaces.Dependency;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Widgets\ShopAllProducts\Standard.cshtml"
    using Jalnotec.Widgets;
    
    #line default
    #line hidden
    using RazorGenerator.Mvc;
    using System.Dynamic;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ShopAllProducts/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ShopAllProducts_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_ShopAllProducts_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"ShopAllProductsController as vm\"");

WriteLiteral(" class=\"widget-shopAllProducts\"");

WriteLiteral(">\r\n    <a");

WriteLiteral(" ng-if=\"vm.productListPagePath\"");

WriteLiteral(" ng-href=\"{{vm.productListPagePath}}\"");

WriteLiteral(">[% translate \'Shop All Products\' %]</a>\r\n</div>");


        }
    }
}
#pragma warning restore 1591
