using Jalnotec.Core.Interfaces.Data;

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/BrandsView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_BrandsView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_BrandsView_Standard_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"BrandListController as vm\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"alphabet-navigation\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"letter\"");

WriteLiteral(" ng-repeat=\"alphabetitem in vm.alphabet\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" ng-if=\"alphabetitem.count !== 0\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.gotoAnchor(\'#letter-\' + alphabetitem.letter)\"");

WriteLiteral(" ng-bind=\"::alphabetitem.letter\"");

WriteLiteral("></a>\r\n            <span");

WriteLiteral(" ng-if=\"alphabetitem.count === 0\"");

WriteLiteral(" ng-bind=\"::alphabetitem.letter\"");

WriteLiteral("></span>\r\n        </span>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"brand-list\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" ng-repeat=\"alphabetitem in vm.alphabet\"");

WriteLiteral(" ng-if=\"alphabetitem.count > 0 && vm.brandLettersMap[alphabetitem.letter].length > 0\"");

WriteLiteral(" ng-cloak>\r\n            <div");

WriteLiteral(" id=\"letter-{{::alphabetitem.letter}}\"");

WriteLiteral(" class=\"brand-letter\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" ng-bind=\"::alphabetitem.letter\"");

WriteLiteral("></span>\r\n                <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"vm.gotoAnchor()\"");

WriteLiteral(">[% translate \'Back to top\' %]</a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"brand-names\"");

WriteLiteral(" style=\"height: {{ vm.calcHeight(vm.brandLettersMap[alphabetitem.letter].length) }}px\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"brand-item\"");

WriteLiteral(" ng-repeat=\"brand in vm.brandLettersMap[alphabetitem.letter]\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"brand-link tst_brand_link\"");

WriteLiteral(" ng-href=\"{{ ::brand.detailPagePath }}\"");

WriteLiteral(" ng-bind=\"::brand.name\"");

WriteLiteral("></a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
