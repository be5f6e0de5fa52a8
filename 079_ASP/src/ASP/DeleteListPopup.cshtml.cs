namespace ASP
{
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/DeleteListPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_List_DeleteListPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_List_DeleteListPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-delete-list\"");

WriteLiteral(" class=\"reveal-modal popup-delete-list\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <h2>[% translate \'Delete List\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <div>\r\n                        <p>\r\n                            [% translate \'Are you sure you want to delete\' %] <span");

WriteLiteral(" ng-bind=\"vm.list.name\"");

WriteLiteral(" class=\"list-name\"");

WriteLiteral("></span>?\r\n                        </p>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_deleteListPopup_deleteBtn\"");

WriteLiteral(" ng-click=\"vm.deleteList()\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Delete\' %]</button>\r\n                </div>\r\n            </div>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
