namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MobileCarouselSlide/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_MobileCarouselSlide_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_MobileCarouselSlide_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("[% capture Image %]\r\n<img");

            WriteLiteral(" src=\"[[Model.ImageUrl]]\"");

            WriteLiteral(" alt=\"\"");

            WriteLiteral("/>\r\n[% endcapture %]\r\n\r\n<div");

            WriteLiteral(" class=\"widget-mobileCarouselSlide\"");

            WriteLiteral(">\r\n    [%- if Model.IsLinkProvided -%]\r\n        <a");

            WriteLiteral(" class=\"cms-imageLink\"");

            WriteLiteral(" href=\"[[Model.Link]]\"");

            WriteLiteral(">[[Image]]</a>\r\n    [%- else -%]\r\n        [[Image]]\r\n    [%- endif -" +
"%]\r\n</div>");

        }
    }
}
#pragma warning restore 1591
