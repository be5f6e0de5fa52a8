namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPath("~/Themes/Responsive/Views/Directives/Catalog/ProductDetailsVariantButtons.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantButtons_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantButtons_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div name=\"{{'tst_styleButtonGroup_' + styleTrait.name}}\">\r\n");
            WriteLiteral("    <button id=\"{{'tst_styleButton_' + style.valueDisplay}}\" ng-repeat=\"style in styleTrait.styleValues\" ng-click=\"clickHandler({ style: style, index: index })\"\r\n");
            WriteLiteral("            role=\"button\" title=\"{{style.valueDisplay}}\" \r\n");
            WriteLiteral("            ng-class=\"styleSelection[index].styleTraitValueId === style.styleTraitValueId ? 'btn secondary btn-swatch' : 'btn tertiary btn-swatch'\" \r\n");
            WriteLiteral("            ng-disabled=\"isStyleTraitDisabled({ styleTraitValueId: style.styleTraitValueId })\">\r\n");
            WriteLiteral("        {{ style.valueDisplay }}\r\n");
            WriteLiteral("    </button>\r\n");
            WriteLiteral("</div>");
        }
    }
}
