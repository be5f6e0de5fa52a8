#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/EditResourceTemplateModal.cshtml")]
    public partial class _Areas_Admin_Views_Directives_EditResourceTemplateModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Directives_EditResourceTemplateModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"editResourceTemplateModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Select Template</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block  medium-up-1\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(" style=\"margin-top: 1em; margin-bottom: 1em;\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" style=\"font-size: medium\"");

WriteLiteral(">Select <strong>{{vm.htmlPartial.alias}}</strong> template:</label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" id=\"editResourceTemplate\"");

WriteLiteral(" class=\"grid-content\"");

WriteLiteral(">\r\n                        <form>\r\n                            <input");

WriteLiteral(" id=\"tst_editResourceTemplateModal_template\"");

WriteLiteral("\r\n                                   kendo-drop-down-list");

WriteLiteral("\r\n                                   ng-model=\"vm.frontEndResourceId\"");

WriteLiteral("\r\n                                   k-data-source=\"dataSource\"");

WriteLiteral("\r\n                                   k-options=\"dropDownOptions\"");

WriteLiteral("\r\n                                   style=\"width: 100%\"");

WriteLiteral(" />\r\n                        </form>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_editResourceTemplateModal_cancel\"");

WriteLiteral(" zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" id=\"tst_editResourceTemplateModal_save\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Save</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
