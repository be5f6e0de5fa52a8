#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/RefreshButton.cshtml")]
    public class _Areas_Admin_Views_Data_RefreshButton_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Data_RefreshButton_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<a");
            WriteLiteral(" class=\"button button-icon\"");
            WriteLiteral(" ng-click=\"entityListCtrl.reloadList()\"");
            WriteLiteral("><i");
            WriteLiteral(" id=\"tst_button_refresh\"");
            WriteLiteral(" class=\"fa-light fa-arrows-rotate\"");
            WriteLiteral("></i></a>");

        }
    }
}
#pragma warning restore 1591
