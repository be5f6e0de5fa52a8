#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ProductLines/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ProductLines_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_ProductLines_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"ProductLinesController as vm\"");

WriteLiteral(" class=\"widget-product-lines\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-if=\"vm.productLines.length > 0\"");

WriteLiteral(">\r\n        <h3>[[Model.Title]]</h3>\r\n        <div");

WriteLiteral(" class=\"row product-lines-row\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" ng-repeat=\"productLine in vm.productLines | orderBy: [\'sortOrder\',\'name\'] | limitTo" +
": vm.itemCount\"");

WriteLiteral(" class=\"product-line-block small-6 medium-4 large-3 columns tst_productLines_item" +
"\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"product-line-container\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"image-block\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" ng-href=\"{{productLine.productListPagePath}}\"");

WriteLiteral(">\r\n                            <img");

WriteLiteral(" ng-src=\"{{productLine.featuredImagePath}}\"");

WriteLiteral(" alt=\"{{productLine.featuredImageAltText}}\"");

WriteLiteral(" />\r\n                        </a>\r\n                    </div>\r\n                    <di" +
"v");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" id=\"tst_productLines_itemLink_{{productLine.id}}\"");

WriteLiteral(" ng-href=\"{{productLine.productListPagePath}}\"");

WriteLiteral(" ng-bind=\"productLine.name\"");

WriteLiteral("></a>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n   " +
"     </div>\r\n        <div");

WriteLiteral(" class=\"show-all-button\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" id=\"tst_productLines_showAll\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-if=\"vm.totalItemCount > 8 && vm.totalItemCount > vm.itemCount\"");

WriteLiteral(" ng-click=\"vm.showAll()\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(">[% translate \'Show All\' %]</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
