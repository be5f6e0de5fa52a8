#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.WebFramework.Routing.StringTranslation;
    using System.Web.Mvc;
    using System.Web.Optimization;
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Shared/ButtonDropdown.cshtml")]
    public class _Areas_Admin_Views_Shared_ButtonDropdown_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Shared_ButtonDropdown_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<button");

WriteLiteral(" \r\n    ng-mouseleave=\"buttonDropdownCtrl.close()\"");

WriteLiteral("\r\n    ng-click=\"buttonDropdownCtrl.toggle()\"");

WriteLiteral("\r\n    ng-class=\"{\'button-dropdown-open\': buttonDropdownCtrl.isOpen}\"");

WriteLiteral("\r\n    class=\"button tertiary button-dropdown\"");

WriteLiteral(">\r\n        {{buttonDropdownCtrl.text}}\r\n        <i");

WriteLiteral(" ng-if=\"!!buttonDropdownCtrl.icon\"");

WriteLiteral(" class=\"button-icon {{buttonDropdownCtrl.icon}}\"");

WriteLiteral("></i>\r\n        <div");

WriteLiteral(" ng-if=\"buttonDropdownCtrl.isOpen\"");

WriteLiteral("\r\n             class=\"button-dropdown-options\"");

WriteLiteral(">\r\n            <div ng-transclude> </div>\r\n        </div>\r\n    </button>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
