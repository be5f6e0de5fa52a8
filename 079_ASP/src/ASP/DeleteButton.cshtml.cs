#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    #line 2 "Areas/Admin/Views/Data/DeleteButton.cshtml"
    using HtmlExtensions = Jalnotec.WebFramework.Helpers.HtmlExtensions;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/DeleteButton.cshtml")]
    public class _Areas_Admin_Views_Data_DeleteButton_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Data_DeleteButton_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<a");

WriteLiteral(" class=\"button button-icon tst_entityList_delete\"");

WriteLiteral(" ng-disabled=\"entityListCtrl.areNoneSelected()\"");

WriteLiteral(" ng-click=\"entityListCtrl.areNoneSelected() || entityListCtrl.showDeleteConfirmation()" +
"\"");

WriteLiteral(" title=\"Delete\"");

WriteLiteral(">\r\n    <i");

WriteLiteral(" class=\"fa-light fa-trash-can\"");

WriteLiteral("></i>\r\n</a>");

        }
    }
}
#pragma warning restore 1591
