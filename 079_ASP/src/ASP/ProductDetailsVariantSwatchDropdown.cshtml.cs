using System.Web.Mvc;
using System.Web.WebPages;

using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.Routing;
    using Kendo.Mvc.UI;
    using Kendo.Mvc.Extensions;
    using Jalnotec.WebFramework.Extensions;
    using Newtonsoft.Json;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Catalog/ProductDetailsVariantSwatchDropdown.cshtml" +
        "")]
    public class _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantSwatchDropdown_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantSwatchDropdown_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"swatch_dropdown_id\"");

WriteLiteral(" class=\"swatch-dropdown\"");

WriteLiteral(">\r\n    <button");

WriteLiteral(" ng-if=\"!styleSelection[index]\"");

WriteLiteral(" class=\"swatch-dropdown-select\"");

WriteLiteral(" ng-click=\"toggleSwatchDropdown({ elementId: styleTrait.styleTraitId })\"");

WriteLiteral(">\r\n        <div>\r\n            <span>{{styleTrait.unselectedValue ? \"\" : \"Select\"}} {{styleTrait.unselectedValue ? styleTrait.unselectedValue : styleTrait.nameDisplay}}</span>\r\n        </div>\r\n    </button>\r\n    <button");

WriteLiteral(" ng-if=\"styleSelection[index]\"");

WriteLiteral(" class=\"swatch-dropdown-select\"");

WriteLiteral(" ng-click=\"toggleSwatchDropdown({ elementId: styleTrait.styleTraitId })\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"swatch-dropdown-selected-swatch\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"swatch-dropdown-container\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" ng-if=\"styleSelection[index].swatchType === 'Image'\"");

WriteLiteral(" ng-src=\"{{ styleSelection[index].swatchImageValue }}\"");

WriteLiteral("\r\n                        alt=\"{{ styleSelection[index].valueDisplay }}\"");

WriteLiteral(" class=\"swatch\"");

WriteLiteral(" />\r\n                <span");

WriteLiteral(" ng-if=\"styleSelection[index].swatchType === 'Color' || !styleSelection[index].swatchType\"");

WriteLiteral(" class=\"swatch\"");

WriteLiteral("\r\n                        ng-style=\"{'background-color': styleSelection[index].swatchColorValue ? '#{{styleSelection[index].swatchColorValue}}' : '#36454F'}\"");

WriteLiteral("\r\n                        title=\"{{ styleSelection[index].valueDisplay }}\"");

WriteLiteral(" />\r\n            </div>\r\n            <span");

WriteLiteral(" class=\"swatch-dropdown-text\"");

WriteLiteral(">{{styleSelection[index].valueDisplay}}</span>\r\n        </div>\r\n    </button>\r\n    <div");

WriteLiteral(" id=\"swatchDropdownList_{{styleTrait.styleTraitId}}\"");

WriteLiteral(" class=\"swatch-dropdown-list swatch-dropdown-selected-item\"");

WriteLiteral(">\r\n        <div>\r\n            <button");

WriteLiteral(" ng-click=\"clickHandler({ style: undefined, index: index })\"");

WriteLiteral(" class=\"swatch-dropdown-option\"");

WriteLiteral(">\r\n                <span>{{styleTrait.unselectedValue ? \"\" : \"Select\"}} {{styleTrait.unselectedValue ? styleTrait.unselectedValue : styleTrait.nameDisplay}}</span>\r\n            </button>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-repeat=\"style in styleTrait.styleValues\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" ng-click=\"clickHandler({ style: style, index: index })\"");

WriteLiteral(" id=\"tst_swatchDropdown_{{style.styleTraitValueId}}\"");

WriteLiteral(" \r\n                    ng-class=\"{'swatch-current-container': style.styleTraitValueId === styleSelection[index].styleTraitValueId}\"");

WriteLiteral(" \r\n                    class=\"swatch-dropdown-option\"");

WriteLiteral("\r\n                    ng-disabled=\"isStyleTraitDisabled({ styleTraitValueId: style.styleTraitValueId })\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"swatch-dropdown-item\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"swatch-dropdown-container\"");

WriteLiteral(" ng-class=\"{'swatch-current': style.styleTraitValueId === styleSelection[index].styleTraitValueId}\"");

WriteLiteral(">\r\n                        <img");

WriteLiteral(" ng-if=\"style.swatchType === 'Image'\"");

WriteLiteral(" ng-src=\"{{ style.swatchImageValue ? style.swatchImageValue : '' }}\"");

WriteLiteral("\r\n                                alt=\"{{ style.valueDisplay }}\"");

WriteLiteral(" class=\"swatch\"");

WriteLiteral("/>\r\n                        <span");

WriteLiteral(" ng-if=\"style.swatchType === 'Color' || !style.swatchType\"");

WriteLiteral(" class=\"swatch\"");

WriteLiteral("\r\n                                ng-style=\"{'background-color': style.swatchColorValue ? '#{{style.swatchColorValue}}' : '#36454F'}\"");

WriteLiteral("\r\n                                title=\"{{ style.valueDisplay }}\"");

WriteLiteral("/>\r\n                        <span");

WriteLiteral(" ng-if=\"isStyleTraitDisabled({ styleTraitValueId: style.styleTraitValueId })\"");

WriteLiteral(" class=\"swatch-disabled\"");

WriteLiteral(">\r\n                                <svg\r\n                                    xmlns=\"http://www.w3.org/2000/svg\"\r\n                                    width=\"26\"\r\n                                    height=\"26\"\r\n                                    viewBox=\"0 0 25 25\"\r\n                                    fill=\"none\"\r\n                                    stroke=\"black\"\r\n                                    stroke-width=\"2\"\r\n                                    stroke-linecap=\"round\"\r\n                                    stroke-linejoin=\"round\"\r\n                                >\r\n                                    <circle");

WriteLiteral(" cx=\"12\"");

WriteLiteral(" cy=\"12\"");

WriteLiteral(" r=\"10\"");

WriteLiteral("></circle>\r\n                                    <line");

WriteLiteral(" x1=\"4.93\"");

WriteLiteral(" y1=\"4.93\"");

WriteLiteral(" x2=\"19.07\"");

WriteLiteral(" y2=\"19.07\"");

WriteLiteral("></line>\r\n                                </svg>\r\n                        </span>\r\n                    </div>\r\n                    <span");

WriteLiteral(" ng-if=\"styleTrait.displayTextWithSwatch\"");

WriteLiteral(" class=\"swatch-dropdown-text\"");

WriteLiteral(">{{style.valueDisplay}}</span>\r\n                </div>\r\n            </button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
