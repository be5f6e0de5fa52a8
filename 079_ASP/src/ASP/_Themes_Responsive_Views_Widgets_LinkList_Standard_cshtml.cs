namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/LinkList/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_LinkList_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_LinkList_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" class=\"widget-linklist clearfix [[Model.CssClass]] [[Model.DirectionCssClas" +
"s]]\"");

            WriteLiteral(">\r\n    <ul>\r\n        [% for currentPageLink in Model.Drop.PageLinks -%" +
"]\r\n            <li><a");

            WriteLiteral(" class=\"cms-linklist-linkitem\"");

            WriteLiteral(" href=\"[[currentPageLink.Url]]\"");

            WriteLiteral(">[[currentPageLink.PageTitle]]</a></li>\r\n        [% endfor -%]\r\n    </ul>" +
"\r\n</div>");

        }
    }
}
#pragma warning restore 1591
