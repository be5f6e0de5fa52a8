#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/ApplicationDictionaryPropertyAttri" +
        "butesFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_ApplicationDictionaryPropertyAttributesFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.ApplicationDictionaryPropertyAttributesFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_ApplicationDictionaryPropertyAttributesFormElement_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
            
            
            #line default
            #line hidden
            
            #line 5 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
             if (Model.IsEditMode)
            {

            
            #line default
            #line hidden
WriteLiteral("    <div>");

            
            #line 7 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
     Write(Model.PropertiesFormElementType.ToString().SplitCamelCase());

            
            #line default
            #line hidden
WriteLiteral(" Properties Table</div>\r\n");

            
            #line 8 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    <isa-application-dictionary-property-attributes\r\n        additional-dirty-checks=\"entityDetailsCtrl.additionalDirtyChecks\"\r\n        model=\"entityDetailsCtrl.model\"\r\n        model-changed=\"entityDetailsCtrl.modelChanged\"\r\n        property-type=\"");

            
            #line 14 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
                  Write(Model.PropertiesFormElementType.ToString().SplitCamelCase());

            
            #line default
            #line hidden
WriteLiteral("\">\r\n    </isa-application-dictionary-property-attributes>\r\n");

WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"ApplicationDictionaryPropertyAttributes\"");

WriteLiteral(">\r\n" +
"        <div class=\"grid-block vertical\">\r\n" +
"            <div class=\"title-bar\"><h1 class=\"title left\">{{vm.displayProperties.length | number:0}} {{vm.propertyType}} Properties</h1></div>\r\n" +
"\r\n" +
"            <div class=\"grid-block\" st-table=\"vm.displayProperties\" st-safe-src=\"vm.properties\">\r\n" +
"                <div class=\"grid-block\">\r\n" +
"                    <isa-table>\r\n" +
"                        <isa-table-header>\r\n" +
"                            <table class=\"table\">\r\n" +
"                                <thead>\r\n" +
"                                    <tr>\r\n" +
"                                        <th class=\"text-left\" st-sort=\"name\" st-sort-default=\"true\">\r\n" +
"                                            <div class=\"column-header\">Name</div>\r\n" +
"                                        </th>\r\n" +
"                                        <th ng-if=\"!vm.model.isCustomProperty\" class=\"text-left\" st-sort=\"label\">\r\n" +
"                                            <div class=\"column-header\">Base Value</div>\r\n" +
"                                        </th>\r\n" +
"                                        <th ng-if=\"!vm.model.isCustomProperty\" class=\"text-left\" st-sort=\"label\">\r\n" +
"                                            <div class=\"column-header\">Override?</div>\r\n" +
"                                        </th>\r\n" +
"                                        <th class=\"text-left\" st-sort=\"label\">\r\n" +
"                                            <div ng-if=\"!vm.model.isCustomProperty\" class=\"column-header\">Override Value</div>\r\n" +
"                                            <div ng-if=\"vm.model.isCustomProperty\" class=\"column-header\">Value</div>\r\n" +
"                                        </th>\r\n" +
"                                        <th ng-if=\"!vm.model.isCustomProperty\" class=\"text-left\" st-sort=\"label\">\r\n" +
"                                            <div class=\"column-header\">Current Value</div>\r\n" +
"                                        </th>\r\n" +
"                                    </tr>\r\n" +
"                                </thead>\r\n" +
"                            </table>\r\n" +
"                        </isa-table-header>\r\n" +
"\r\n" +
"                        <isa-table-content>\r\n" +
"                            <table class=\"table\">\r\n" +
"                                <tbody>\r\n" +
"                                    <tr id=\"tst_propertyConfigurationDetails_{{property.name}}\" ng-repeat=\"property in vm.displayProperties\" ng-hide=\"property.hideProperty\" emit-repeat-finished>\r\n" +
"                                        <td class=\"text-left\">{{property.name}}</td>\r\n" +
"                                        <td ng-if=\"!vm.model.isCustomProperty\" class=\"text-left\">{{property.baseValue}}</td>\r\n" +
"                                        <td ng-if=\"!vm.model.isCustomProperty\" class=\"text-left\"><input type=\"checkbox\" class=\"isOverridden\" ng-model=\"property.isOverridden\" /></td>\r\n" +
"                                        <td class=\"text-left\">\r\n" +
"                                            <div ng-if=\"!property.isEnum\">\r\n" +
"                                                <div ng-if=\"property.attributeType === 'string'\">\r\n" +
"                                                    <input type=\"text\" ng-model=\"property.overrideValue\" ng-disabled=\"!property.isOverridden\" />\r\n" +
"                                                </div>\r\n" +
"                                                <div ng-if=\"property.attributeType === 'bool' || property.attributeType === 'bool?'\">\r\n" +
"                                                    <input type=\"checkbox\" class=\"overrideValue\" ng-model=\"property.overrideValue\" ng-true-value=\"'true'\" ng-false-value=\"'false'\" ng-disabled=\"!property.isOverridden\" />\r\n" +
"                                                </div>\r\n" +
"                                                <div ng-if=\"property.attributeType === 'int' || property.attributeType === 'int?'\">\r\n" +
"                                                    <input string-to-integer type=\"number\" ng-model=\"property.overrideValue\" ng-disabled=\"!property.isOverridden\" />\r\n" +
"                                                </div>\r\n" +
"                                                <div ng-if=\"property.attributeType === 'decimal' || property.attributeType === 'decimal?'\">\r\n" +
"                                                    <input string-to-decimal type=\"number\" step=\"any\" ng-model=\"property.overrideValue\" ng-disabled=\"!property.isOverridden\" />\r\n" +
"                                                </div>\r\n" +
"                                                <div ng-if=\"property.attributeType === 'DateTimeOffset' || property.attributeType === 'DateTimeOffset?'\">\r\n" +
"                                                    <isa-date-time-picker model=\"property.overrideValue\" date-format=\"yyyy-MM-ddTHH:mm:sszzz\" ng-disabled=\"!property.isOverridden\"></isa-date-time-picker>\r\n" +
"                                                </div>\r\n" +
"                                            </div>\r\n" +
"                                            <div ng-if=\"property.isEnum && property.availableValues !== ''\">\r\n" +
"                                                <select ng-model=\"property.overrideValue\" name=\"{{property.name}}\" ng-options=\"val for val in property.availableValues.split(',')\" ng-disabled=\"!property.isOverridden\">\r\n" +
"                                                    <option value=\"\" disabled>Select Value</option>\r\n" +
"                                                </select>\r\n" +
"                                            </div>\r\n" +
"                                        </td>\r\n" +
"                                        <td ng-if=\"!vm.model.isCustomProperty\" class=\"text-left currentValue\">{{property.isOverridden && property.overrideValue != null ? property.overrideValue : property.baseValue}}</td>\r\n" +
"                                    </tr>\r\n" +
"                                </tbody>\r\n" +
"                            </table>\r\n" +
"                        </isa-table-content>\r\n" +
"                    </isa-table>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"        </div>\r\n" +
"    </script>\r\n");

            
            #line 90 "..\..\Areas\Admin\Views\Data\FormElements\ApplicationDictionaryPropertyAttributesFormElement.cshtml"
}

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
