using System.Security;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Types;
using Jalnotec.Admin.Extensions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EditCustomProperty.cshtml")]
public class _Areas_Admin_Views_Data_EditCustomProperty_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
{
        public _Areas_Admin_Views_Data_EditCustomProperty_cshtml()
        {
        }
        public override void Execute()
        {





WriteLiteral("<div");

WriteLiteral(" class=\"modal--large modal-overlay\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"editCustomProperty\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-controller=\"EditCustomPropertyController as vm\"");

WriteLiteral(" ng-form");

WriteLiteral(" name=\"editCustomPropertyForm\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Edit</h4>\r\n            <a");

WriteLiteral(" class=\"close-button\"");

WriteLiteral(" zf-close><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <ng-include");

WriteLiteral(" src=\"vm.path\"");

WriteLiteral("></ng-include>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_editCustomProperty_close\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" zf-close>Cancel</button>\r\n            <button");

WriteLiteral(" id=\"tst_editCustomProperty_save\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-disabled=\"vm.initialValue == vm.entity.value || !editCustomPropertyForm.$valid\"" +
"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(">Save</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
}
}
