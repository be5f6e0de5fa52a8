#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/RichContent/Standard.cshtml")]
    public partial class _Themes_Responsive_Views_Widgets_RichContent_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_RichContent_Standard_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("[% if Model.DisplayInline -%]\r\n    <span");

WriteLiteral(" class=\"widget-richcontent [[Model.CssClass]]\"");

WriteLiteral(">[[Model.Body]]</span>\r\n[% else -%]\r\n    <div");

WriteLiteral(" class=\"widget-richcontent [[Model.CssClass]]\"");

WriteLiteral(">[[Model.Body]]</div>\r\n[% endif -%]");

        }
    }
}
#pragma warning restore 1591
