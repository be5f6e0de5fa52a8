namespace ASP
{
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Admin.Extensions;
    using RazorGenerator.Mvc;
    using System.Web.UI;


    [PageVirtualPath("~/Areas/Admin/Views/Directives/FromProperty.cshtml")]
    [System.CodeDom.Compiler.GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Areas_Admin_Views_Directives_FromProperty_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_FromProperty_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\r\n");

    var fromProperty = TS.Invoke("From Property");

WriteLiteral("\r\n\r\n<div>\r\n    <div");

WriteLiteral(" ng-hide=\"model.fieldType === \'Content\' || model.fieldType === \'SystemSetting\' || model.fieldType === \'Lookup\' || model.fieldType === \'ChildCollection\' || model.fieldType === \'StaticValue\' || model.fieldType === \'FieldTranslation\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>");
                WriteTo(writer, fromProperty);
                WriteLiteralTo(writer, "</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.selectedEntityId\"" +
                    "\r\n                       k-data-source=\"vm.lookups\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"false\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'StaticValue\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>Static Value</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input type=\"text\" ng-model=\"vm.selectedEntityId\" ng-disabled=\"vm.disabled == 'disabled'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'SystemSetting\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>System Setting</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.selectedEntityId\"" +
                    "\r\n                       k-data-source=\"vm.systemSettingLookups\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"false\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'FieldTranslation\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>");
                WriteTo(writer, fromProperty);
                WriteLiteralTo(writer, "</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.translationPropertyId\"" +
                    "\r\n                       k-data-source=\"vm.translationPropertyLookups\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"false\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'Content\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>");
                WriteTo(writer, fromProperty);
                WriteLiteralTo(writer, " (Content)</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.contentEntityId\"" +
                    "\r\n                       k-data-source=\"vm.contentLookups\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"false\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'Content\' || model.fieldType === \'FieldTranslation\'\"" +
"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>Language</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.languageEntityId\"" +
                    "\r\n                       k-value-primitive=\"vm.languageEntityId\"" +
                    "\r\n                       k-data-source=\"vm.languageDatasource\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"true\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'Content\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>Persona</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.personaEntityId\"" +
                    "\r\n                       k-value-primitive=\"vm.personaEntityId\"" +
                    "\r\n                       k-data-source=\"vm.personaDatasource\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"true\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-show=\"model.fieldType === \'Content\'\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

   Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>Device</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                <input kendo-combo-box" +
                    "\r\n                       ng-model=\"vm.deviceEntityId\"" +
                    "\r\n                       k-value-primitive=\"vm.deviceEntityId\"" +
                    "\r\n                       k-data-source=\"vm.deviceDatasource\"" +
                    "\r\n                       ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                       k-placeholder=\"'Select Value'\"" +
                    "\r\n                       k-data-text-field=\"'name'\"" +
                    "\r\n                       k-data-value-field=\"'id'\"" +
                    "\r\n                       k-auto-bind=\"true\"" +
                    "\r\n                       k-filter=\"'contains'\" />\r\n            </div>");
            })));

WriteLiteral("\r\n    </div>\r\n    <div");

WriteLiteral(" ng-repeat=\"naturalKey in vm.naturalKeys\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" ng-show=\"model.fieldType === \'Lookup\' || model.fieldType === \'ChildCollection\'\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

       Write(Html.FormControl(
            item: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<label>{{naturalKey.label === 'From Property' ? naturalKey.label : '");
                WriteTo(writer, fromProperty);
                WriteLiteralTo(writer, "'+' (' + naturalKey.label + ')'}}</label>");
            }),
            control: item => new HelperResult(writer =>
            {
                WriteLiteralTo(writer, "<div class=\"medium\">\r\n                    <input kendo-combo-box" +
                    "\r\n                           ng-model=\"vm.naturalKeyEntityIds[naturalKey.naturalKeySequence]\"" +
                    "\r\n                           k-data-source=\"vm.lookups\"" +
                    "\r\n                           ng-disabled=\"vm.disabled == 'disabled'\"" +
                    "\r\n                           k-placeholder=\"'Select Value'\"" +
                    "\r\n                           k-data-text-field=\"'name'\"" +
                    "\r\n                           k-data-value-field=\"'id'\"" +
                    "\r\n                           k-auto-bind=\"false\"" +
                    "\r\n                           k-filter=\"'contains'\" />\r\n                </div>");
            })));

WriteLiteral("\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
