using Jalnotec.WebFramework.Mvc;
#pragma warning disable 1591

namespace ASP {
    
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/Image/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_Image_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Widgets_Image_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("[% capture Image %]\r\n<img");

WriteLiteral(" loading=\"lazy\"");

WriteLiteral(" src=\"[[Model.ImageUrl]]\"");

WriteLiteral(" alt=\"[[Model.AltText]]\"");

WriteLiteral(" style=\"[[Model.HeightStyleDeclaration]] [[Model.WidthStyleDeclaration]]\"");

WriteLiteral(" />\r\n[% endcapture %]\r\n\r\n<div");

WriteLiteral(" class=\"widget-image [[Model.CssClass]]\"");

WriteLiteral(">\r\n    [%- if Model.IsLinkProvided -%]\r\n        <a");

WriteLiteral(" class=\"cms-imageLink\"");

WriteLiteral(" href=\"[[Model.Link]]\"");

WriteLiteral(">[[Image]]</a>\r\n    [%- else -%]\r\n        [[Image]]\r\n    [%- endif -%]\r\n</div>");

        }
    }
}
#pragma warning restore 1591
