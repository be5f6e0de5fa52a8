namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/IndexStatus.cshtml")]
    public class _Areas_Admin_Views_Directives_IndexStatus_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_IndexStatus_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" ng-if=\"vm.isDisplayVersion\"");

WriteLiteral(">{{vm.displayText}}</div>\r\n    <div");

WriteLiteral(" ng-if=\"!vm.isDisplayVersion\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(item => new System.Web.WebPages.HelperResult(writer =>
                    {
                        WriteLiteralTo(writer, "<label");
                        WriteLiteralTo(writer, " ng-bind=\"vm.label\"");
                        WriteLiteralTo(writer, "></label>");
                    }), item => new System.Web.WebPages.HelperResult(writer =>
                    {
                        WriteLiteralTo(writer, "\r\n                                    <div");
                        WriteLiteralTo(writer, " class=\"readonly\"");
                        WriteLiteralTo(writer, ">\r\n                                        <span");
                        WriteLiteralTo(writer, " ng-if=\"vm.displayText=='Indexed'\"");
                        WriteLiteralTo(writer, ">");
                        WriteTo(writer, TS.Invoke("Indexed"));
                        WriteLiteralTo(writer, "</span>\r\n                                        <span");
                        WriteLiteralTo(writer, " ng-if=\"vm.displayText=='Needs Indexing'\"");
                        WriteLiteralTo(writer, ">");
                        WriteTo(writer, TS.Invoke("Needs Indexing"));
                        WriteLiteralTo(writer, "</span>\r\n                                        <span");
                        WriteLiteralTo(writer, " ng-if=\"vm.displayText=='Indexing Disabled'\"");
                        WriteLiteralTo(writer, ">");
                        WriteTo(writer, TS.Invoke("Indexing Disabled"));
                        WriteLiteralTo(writer, "</span>\r\n                                    </div>\r\n                            ");
                    })));

WriteLiteral("\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
