namespace ASP
{
    using System.Linq;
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/IframeChangeConfirmation.cshtml")]
    public class _Areas_Admin_Views_Directives_IframeChangeConfirmation_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_IframeChangeConfirmation_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal-overlay modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"iframeChangeConfirmation\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title text-center\"");

WriteLiteral(">\r\n                <span>Are you sure? Upon save of this setting change, all existin" +
"g saved cards for all users will be deleted from Commerce.</span>\r\n            </" +
"h4>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_iframeChangeConfirmation_no\"");

WriteLiteral(" ng-click=\"vm.no()\"");

WriteLiteral(" class=\"button secondary float-left\"");

WriteLiteral(">No</button>\r\n            <button");

WriteLiteral(" id=\"tst_iframeChangeConfirmation_yes\"");

WriteLiteral(" ng-click=\"vm.yes()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Yes</button>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
