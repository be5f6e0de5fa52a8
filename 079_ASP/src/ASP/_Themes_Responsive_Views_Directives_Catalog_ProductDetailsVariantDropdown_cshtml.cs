namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPath("~/Themes/Responsive/Views/Directives/Catalog/ProductDetailsVariantDropdown.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantDropdown_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_Catalog_ProductDetailsVariantDropdown_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div>\r\n");
            WriteLiteral("    <select name=\"{{'tst_styleSelect_' + styleTrait.name}}\" ng-model=\"styleSelection[index]\" ng-change=\"styleChange(styleSelection[index], {{index}})\"\r\n");
            WriteLiteral("            ng-options=\"style.valueDisplay disable when isStyleTraitDisabled({ styleTraitValueId: style.styleTraitValueId }) for style in styleTrait.styleValues | orderBy: 'sortOrder' track by style.styleTraitValueId\">\r\n");
            WriteLiteral("        <option value=\"\">{{styleTrait.unselectedValue ? \"\" : \"Select\"}} {{styleTrait.unselectedValue ? styleTrait.unselectedValue : styleTrait.nameDisplay}}</option>\r\n");
            WriteLiteral("    </select>\r\n");
            WriteLiteral("</div>");
        }
    }
}
