namespace ASP
{
    using Jalnotec.WebFramework.Mvc;
    using System.CodeDom.Compiler;

    [GeneratedCode("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/SharedKendoDropDown.cshtml")]
    public class _Areas_Admin_Views_Directives_SharedKendoDropDown_cshtml : WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_SharedKendoDropDown_cshtml()
        {
        }
        public override void Execute()
        {
            base.WriteLiteral("<div>\r\n    <input kendo-combo-box");

            base.WriteLiteral("\r\n               ng-attr-id=\"{{sharedDropdownCtrl.id}}\"");

            base.WriteLiteral("\r\n               ng-attr-name=\"{{sharedDropdownCtrl.id}}\"");

            base.WriteLiteral("\r\n               ng-model=\"sharedDropdownCtrl.selectedValueForDropdown\"");

            base.WriteLiteral("\r\n               k-data-source=\'itemsDataSource\'");

            base.WriteLiteral("\r\n               ng-disabled=\"sharedDropdownCtrl.isDisabled\"");

            base.WriteLiteral("\r\n               ng-required=\"sharedDropdownCtrl.required\"");

            base.WriteLiteral("\r\n               k-placeholder=\"sharedDropdownCtrl.placeholder || \'Select Value\'\"");

            base.WriteLiteral("\r\n               k-data-text-field=\"\'label\'\"");

            base.WriteLiteral("\r\n               k-data-value-field=\"\'value\'\"");

            base.WriteLiteral("\r\n               k-auto-bind=\"true\"");

            base.WriteLiteral("\r\n               k-filter=\"\'contains\'\"");

            base.WriteLiteral("\r\n               k-min-length=\"1\"");

            base.WriteLiteral("\r\n               k-on-data-bound=\"sharedDropdownCtrl.dataBound(kendoEvent)\" />\r\n        <div");

            base.WriteLiteral(" class=\"error-messages\">\r\n            <span");

            base.WriteLiteral(" ng-if=\"!sharedDropdownCtrl.isValid\"><i");

            base.WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"></i>Value not from the list.</span>\r\n            <span");

            base.WriteLiteral(" ng-if=\"sharedDropdownCtrl.form[sharedDropdownCtrl.id].$error.noLongerValidValue\"><i");

            base.WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"></i>Value selected is no longer valid, please update selection.</span>\r\n        </div>\r\n</div>");
        }
    }
}
