namespace ASP {
    #line 1 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    
    #line 3 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 4 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using System.Web.Mvc.Ajax;

    #line default
    #line hidden

    #line 5 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using System.Web.Mvc.Html;

    #line default
    #line hidden

    #line 6 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using System.Web.Optimization;

    #line default
    #line hidden

    #line 7 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using System.Web.Routing;

    #line default
    #line hidden

    #line 8 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using System.Web.WebPages;

    #line default
    #line hidden

    #line 9 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.Admin.Extensions;

    #line default
    #line hidden

    #line 10 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.Admin.Helpers;

    #line default
    #line hidden

    #line 11 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.Admin.Models;

    #line default
    #line hidden

    #line 12 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.Admin.Widgets;

    #line default
    #line hidden

    #line 13 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.Core.Interfaces.EnumTypes;

    #line default
    #line hidden

    #line 14 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
using Jalnotec.WebFramework.Mvc;

    #line default
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ControlTypes/RuleManagerControl.cshtml")]
    public class _Areas_Admin_Views_Data_ControlTypes_RuleManagerControl_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ControlTypeViewModel<Jalnotec.Admin.ControlTypes.RuleManagerControl>> {

        #line hidden
        public _Areas_Admin_Views_Data_ControlTypes_RuleManagerControl_cshtml() {
        }

        public override void Execute() {

            
            #line 17 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
            
  
    var selectRuleText = TS("Select Rule");
    var selectCategoryText = TS("Select Category");

            
            #line default
            #line hidden
WriteLiteral("\r\n<isa-rule-manager");

WriteLiteral(" ng-if=\"isTabActive === undefined || isTabActive\"");

WriteLiteral("\r\n                  model=\"entityDetailsCtrl.model\"");

WriteLiteral("\r\n                  is-dirty-parameter=\"entityDetailsCtrl.isModelDirty\"");

WriteLiteral("\r\n                  is-wizard=\"entityDetailsCtrl.isWizard\"");

WriteLiteral("\r\n                  entity-definition=\"entityDetailsCtrl.entityDefinition\"");

WriteLiteral("\r\n                  form=\"entityDetailsCtrl.form\"");

WriteLiteral("\r\n                  property-service-uri=\"entityDetailsCtrl.propertyServiceUri\"");

WriteAttribute("rule-type-name", Tuple.Create("\r\n                  rule-type-name=\"", 724), Tuple.Create("\"", 796)
, Tuple.Create(Tuple.Create("", 760), Tuple.Create<System.Object, System.Int32>(Model.ControlType.RuleTypeName
            
            #line 29 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                          , 760), false)
);

WriteAttribute("rule-manager-property-name", Tuple.Create("\r\n                  rule-manager-property-name=\"", 797), Tuple.Create("\"", 892)
, Tuple.Create(Tuple.Create("", 845), Tuple.Create<System.Object, System.Int32>(Model.ControlType.RuleManagerPropertyName
            
            #line 30 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                  , 845), false)
);

WriteLiteral("\r\n                  initial-model=\"entityDetailsCtrl.initialModel\"");

WriteLiteral("></isa-rule-manager>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"RuleManager\"");

WriteLiteral(">\r\n    <div class=\"rule-manager\" id=\"tst_ruleManagerControl\" ng-show=\"vm.loadCompleted\">\r\n        <div class=\"rule-manager__header\">\r\n            <span class=\"title center\" ng-if=\"!vm.hasRules()\">");

            
            #line 34 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                        Write(TS("There are no rules currently. Begin adding rules below."));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            <span class=\"clearfix\" ng-if=\"vm.hasRules()\">\r\n                <a data-test-selector=\"tst_ruleManagerControl_deleteAllRulesBtn\" class=\"tertiary float-right no-margin\" ng-click=\"vm.showDeletePopup()\">\r\n                    <i class=\"fa-light fa-trash-can button__icon button__icon--large\"></i>");

            
            #line 37 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                    Write(TS("All Rules"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </a>\r\n            </span>\r\n        </div>\r\n        <div class=\"grid-block vertical\" ui-sortable=\"{axis: 'y'}\" ng-model=\"vm.ruleGroups\">\r\n            <div ng-repeat=\"(groupIndex, group) in vm.ruleGroups\" data-id=\"{{groupIndex}}\">\r\n  " +
"              <div class=\"vertical grid-block rule-manager__group\">\r\n                    <" +
"div class=\"grid-block rule-manager__group--header\">\r\n                        <strong" +
" class=\"v-align\">");

            
            #line 43 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                         Write(TS("Match"));

            
            #line default
            #line hidden
WriteLiteral("</strong>\r\n                        <select class=\"rule-manager__group--header-condition" +
" tst_ruleManagerControl_ruleCondition_{{groupIndex}}\" ng-model=\"group.ruleCondition" +
"\" ng-change=\"vm.changeRuleCondition(groupIndex)\">\r\n                            <optio" +
"n label=");

            
            #line 45 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                Write(TS("All"));

            
            #line default
            #line hidden
WriteLiteral(" value=\"");

            
            #line 45 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                              Write(RuleClauseConditionOperator.And.ToString());

            
            #line default
            #line hidden
WriteLiteral("\" selected=\"selected\">");

            
            #line 45 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                 Write(TS("All"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n                            <option label=");

            
            #line 46 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                Write(TS("Any"));

            
            #line default
            #line hidden
WriteLiteral(" value=\"");

            
            #line 46 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                              Write(RuleClauseConditionOperator.Or.ToString());

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 46 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                Write(TS("Any"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n                        </select>\r\n                        <strong class=" +
"\"v-align\">");

            
            #line 48 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                         Write(TS("of the following rules"));

            
            #line default
            #line hidden
WriteLiteral(":</strong>\r\n                        <div class=\"rule-manager__group--header-delete\">\r\n   " +
"                         <a class=\"button button-icon no-margin\" ng-class=\"vm.getDeleteR" +
"uleGroupClass()\" title=");

            
            #line 50 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                     Write(TS("Delete"));

            
            #line default
            #line hidden
WriteLiteral(" ng-click=\"vm.deleteGroup(groupIndex)\">\r\n                                <i class=\"fa" +
"-light fa-trash-can\"></i>\r\n                            </a>\r\n                        </d" +
"iv>\r\n                    </div>\r\n                    <div ng-repeat=\"(ruleIndex, rule" +
") in group.rules\">\r\n                        <div class=\"vertical grid-block rule-manager" +
"__rule\">\r\n");

WriteLiteral("                            ");

            
            #line 55 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                        Write(Html.FormControl(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<label>");
    WriteTo(__razor_template_writer, TS("Rule Type"));
    WriteLiteralTo(__razor_template_writer, "</label>");
}), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<div class=\"large\">\r\n                            <div class=\"grid-block noscroll form-control-content\">" +
        "\r\n                                <select name=\"ruleType_{{groupIndex}}_{{ruleIndex}}\" ng-model=\"rule.type\"" +
        " ng-options=\"criteria.ruleTypeOption.description for criteria in vm.criteriaTypes | orderBy: 'ruleTypeOption.description'\"" +
        " ng-change=\"vm.changeType(rule)\" ng-required=\"vm.hasRules()\">\r\n                                    <option value=\"\"");
    WriteAttributeTo(__razor_template_writer, "label", Tuple.Create(" label=\"", 3822), Tuple.Create("\"", 3845)
        , Tuple.Create(Tuple.Create("", 3830), Tuple.Create<System.Object, System.Int32>(selectRuleText, 3830), false));
    WriteLiteralTo(__razor_template_writer, " selected=\"selected\">");
    WriteTo(__razor_template_writer, selectRuleText);
    WriteLiteralTo(__razor_template_writer, "</option>\r\n                                </select>\r\n                                <a class=\"button button-icon\"" +
        " ng-class=\"vm.getDeleteRuleClass(groupIndex)\"");
    WriteAttributeTo(__razor_template_writer, "title", Tuple.Create(" title=", 4042), Tuple.Create("", 4062)
        , Tuple.Create(Tuple.Create("", 4049), Tuple.Create<System.Object, System.Int32>(TS("Delete"), 4049), false));
    WriteLiteralTo(__razor_template_writer, " ng-click=\"vm.deleteRule(groupIndex, ruleIndex)\">\r\n                                    <i class=\"fa-light fa-trash-can\"></i>" +
        "\r\n                                </a>\r\n                            </div>\r\n                        </div>");
})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            <div ng-if=\"rule.type\">\r\n                                " +
"<div ng-if=\"rule.type.requiresCriteriaObject\">\r\n");

WriteLiteral("                                    ");

            
            #line 69 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                               Write(Html.FormControl(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<label>");
    WriteTo(__razor_template_writer, TS("Source Data Table"));
    WriteLiteralTo(__razor_template_writer, "</label>");
}), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<span class=\"rule-manager__rule--readyonly\" ng-bind=\"rule.type.ruleTypeOption.criteriaObject\"></span>");
})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n                                <div ng-if" +
"=\"rule.type.requiresGeocode\">\r\n");

WriteLiteral("                                    ");

            
            #line 72 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                               Write(Html.FormControl(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<label>");
    WriteTo(__razor_template_writer, TS("Location Phrase"));
    WriteLiteralTo(__razor_template_writer, "</label>");
}), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<div class=\"large\">\r\n                                    <div class=\"grid-block noscroll form-control-content\">" +
        "\r\n                                        <input type=\"text\" ng-model=\"rule.parameters['CriteriaProperty']\" />" +
        "\r\n                                        <a class=\"button secondary\" ng-click=\"vm.searchGeocode(rule)\" ng-enabled=\"vm.enableGeocode(rule)\">");
    WriteTo(__razor_template_writer, TS("Geocode"));
    WriteLiteralTo(__razor_template_writer, "</a>\r\n                                    </div>\r\n                                </div>");
})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n                                <div ng-repea" +
"t=\"parameter in rule.type.parameterDescriptions | filter:vm.filterParameters(rule)" +
"\">\r\n");

WriteLiteral("                                    ");

            
            #line 78 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                               Write(Html.FormControl(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<label ng-bind=\"parameter.label\"></label>");
}), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
    WriteLiteralTo(__razor_template_writer, "<div class=\"large\">\r\n                                    <span" +
        " ng-if=\"rule.type.lookupObject && rule.pluralizedLookupObject && rule.pluralizedLookupObject !== 'categories'\r\n                                                  && rule.type.lookupObjectParameterIndex === $index && !vm.hasFilter(rule.type.name)\"" +
        ">\r\n                                        <isa-dropdown" +
        " ng-attr-id=\"tst_ruleManagerControl_{{groupIndex}}_{{ruleIndex}}_{{$index}}_{{rule.pluralizedLookupObject}}Dropdown\"" +
        "\r\n                                                      angular-controller=\"LookupDropdownController\"" +
        "\r\n                                                      class=\"lookup-dropdown\"" +
        "\r\n                                                      selected-value=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                      pluralized-entity-name=\"{{rule.pluralizedLookupObject}}\"" +
        "\r\n                                                      ng-model=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                      sort-list=\"\"" +
        "\r\n                                                      required></isa-dropdown>\r\n                                    </span>\r\n                                    <span");
    WriteLiteralTo(__razor_template_writer, " ng-if=\"rule.type.lookupObject && rule.pluralizedLookupObject && rule.pluralizedLookupObject !== 'categories'\r\n                                                   && rule.type.lookupObjectParameterIndex === $index && vm.hasFilter(rule.type.name)\"" +
        ">\r\n                                        <isa-dropdown" +
        " ng-attr-id=\"tst_ruleManagerControl_{{groupIndex}}_{{ruleIndex}}_{{$index}}_{{rule.pluralizedLookupObject}}Dropdown\"" +
        "\r\n                                                      angular-controller=\"DynamicDropdownController\"" +
        "\r\n                                                      selected-value=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                      ng-model=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                      route=\"/api/v1/admin/{{rule.pluralizedLookupObject}}\"" +
        "\r\n                                                      filter={{vm.filtersDictionary[rule.type.name]}}" +
        "\r\n                                                      key=\"id\"" +
        "\r\n                                                      display={{vm.getDisplayNameFormat(rule.pluralizedLookupObject)}}" +
        "\r\n                                                      value-type=\"guid\"" +
        "\r\n                                                      required></isa-dropdown>\r\n                                    </span>\r\n                                    <span");
    WriteLiteralTo(__razor_template_writer, " ng-if=\"rule.type.lookupObject && rule.pluralizedLookupObject && rule.pluralizedLookupObject === 'categories' && rule.type.lookupObjectParameterIndex === $index\"" +
        ">\r\n                                        <isa-category-lookup" +
        " entity-id=\"rule.parameters[parameter.name]\" website-id=\"\" allow-website-select=\"true\"");
    WriteAttributeTo(__razor_template_writer, "select-category-text", Tuple.Create(" select-category-text=\"", 8592), Tuple.Create("\"", 8634)
        , Tuple.Create(Tuple.Create("", 8615), Tuple.Create<System.Object, System.Int32>(selectCategoryText, 8615), false));
    WriteLiteralTo(__razor_template_writer, "></isa-category-lookup>\r\n                                    </span>\r\n                                    <span" +
        " ng-class=\"{ 'grid-block': !!parameter.toolTip || parameter.comparisonOperatorToolTips[rule.parameters['ComparisonOperator']] }\"" +
        " ng-if=\"parameter.name !== 'ComparisonOperator' && rule.type.lookupObjectParameterIndex !== $index\"" +
        ">\r\n                                        <input" +
        " ng-if=\"vm.getCriteriaPropertyTypeForParameter(rule, parameter) === 'text' && parameter.possibleValues.length === 0 && parameter.name !== 'CriteriaProperty'\"" +
        "\r\n                                               name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        " type=\"text\"" +
        "\r\n                                               ng-model=\"rule.parameters[parameter.name]\"" +
        "\r\n                                               class=\"{{ parameter.name === 'ValueList' ? 'large' : 'medium' }}\"" +
        "\r\n                                               parameter-name=\"{{::parameter.name}}\"" +
        "\r\n                                               rule-index=\"{{groupIndex}}_{{ruleIndex}}\"" +
        "\r\n                                               ng-required=\"{{ parameter.name !== 'ValueMaximum' }}\"" +
        "\r\n                                               maxlength=\"2048\"" +
        "\r\n                                               isa-rule-parameter-max=\"{{ parameter.name === 'ValueMinimum' && rule.parameters['ValueMaximum'] ? rule.parameters['ValueMaximum'] : undefined }}\"" +
        "\r\n                                               isa-rule-parameter-min=\"{{ parameter.name === 'ValueMaximum' && rule.parameters['ValueMinimum'] ? rule.parameters['ValueMinimum'] : undefined }}\"" +
        " />\r\n                                         <div" +
        " ng-if=\"vm.getCriteriaPropertyTypeForParameter(rule, parameter) === 'number' && parameter.possibleValues.length === 0 && parameter.name !== 'CriteriaProperty'\"" +
        "\r\n                                              class=\"{{ parameter.name === 'ValueList' ? 'large' : 'medium' }}\"" +
        " >\r\n                                            <input" +
        " name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        "\r\n                                                   id=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        "\r\n                                                   type=\"number\"" +
        "\r\n                                                   string-to-decimal" +
        "\r\n                                                   ng-model=\"rule.parameters[parameter.name]\"" +
        "                                                   \r\n                                                   parameter-name=\"{{::parameter.name}}\"" +
        "\r\n                                                   rule-index=\"{{groupIndex}}_{{ruleIndex}}\"" +
        "\r\n                                                   min=\"{{ vm.getCriteriaPropertyValidation(rule, 'min') || 0 }}\"" +
        "\r\n                                                   max=\"{{ vm.getCriteriaPropertyValidation(rule, 'max') }}\"" +
        "\r\n                                                   pattern=\"{{ vm.getCriteriaPropertyValidation(rule, 'pattern') }}\"" +
        "\r\n                                                   ng-required=\"{{ parameter.name !== 'ValueMaximum' }}\"" +
        "\r\n                                                   isa-rule-parameter-max=\"{{ parameter.name === 'ValueMinimum' && rule.parameters['ValueMaximum'] ? rule.parameters['ValueMaximum'] : undefined }}\"" +
        "\r\n                                                   isa-rule-parameter-min=\"{{ parameter.name === 'ValueMaximum' && rule.parameters['ValueMinimum'] ? rule.parameters['ValueMinimum'] : undefined }}\"" +
        " />\r\n                                            <div" +
        " class=\"error-messages tst_ruleManagerControl_ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}_errors\"" +
        "\r\n                                                 ng-messages=\"vm.form['ruleParam_' + groupIndex +'_' + ruleIndex + '_' + $index].$error\"" +
        "\r\n                                                 ng-show=\"vm.form['ruleParam_' + groupIndex +'_' + ruleIndex + '_' + $index].$touched\"" +
        ">\r\n                                                <span ng-message=\"number\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
    WriteTo(__razor_template_writer, TS("Number is not valid!"));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                <span ng-message=\"minValidator\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
    WriteTo(__razor_template_writer, TS("Minimum value can't be more than maximum."));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                <span ng-message=\"maxValidator\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
    WriteTo(__razor_template_writer, TS("Maximum value can't be less than minimum."));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                <span ng-message=\"min\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
    WriteTo(__razor_template_writer, TS("Invalid minimum value."));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                <span ng-message=\"max\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
    WriteTo(__razor_template_writer, TS("Invalid maximum value."));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                <span ng-message=\"pattern\"><i class=\"fa-light fa-triangle-exclamation\"></i>{{ vm.getCriteriaPropertyValidation(rule, 'error') }}</span>" +
        "\r\n                                            </div>\r\n                                        </div>\r\n                                            <span" +
        " ng-if=\"vm.getCriteriaPropertyTypeForParameter(rule, parameter) === 'date' && parameter.possibleValues.length === 0 && parameter.name !== 'CriteriaProperty'\"" +
        ">\r\n                                            <isa-date-time-picker" +
        " name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        "\r\n                                                                  parameter-name=\"{{::parameter.name}}\"" +
        "\r\n                                                                  rule-index=\"{{groupIndex}}_{{ruleIndex}}\"" +
        "\r\n                                                                  model=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                                  ng-required=\"{{ parameter.name !== 'ValueMaximum' }}\"" +
        "\r\n                                                                  date-format=\"yyyy-MM-ddTHH:mm:sszzz\"" +
        "\r\n                                                                  isa-rule-parameter-max=\"{{ parameter.name === 'ValueMinimum' && rule.parameters['ValueMaximum'] ? rule.parameters['ValueMaximum'] : undefined }}\"" +
        "\r\n                                                                  isa-rule-parameter-min=\"{{ parameter.name === 'ValueMaximum' && rule.parameters['ValueMinimum'] ? rule.parameters['ValueMinimum'] : undefined }}\"" +
        ">\r\n                                            </isa-date-time-picker>\r\n                                        </span>\r\n                                            <span" +
        " ng-if=\"vm.getCriteriaPropertyTypeForParameter(rule, parameter) === 'checkbox' && parameter.possibleValues.length === 0 && parameter.name !== 'CriteriaProperty'\"" +
        ">\r\n                                            <div class=\"flip-switch\"" +
        ">\r\n                                                <input string-to-boolean type=\"checkbox\" ng-model=\"rule.parameters[parameter.name]\" id=\"ruleParamCheckBox_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        " />\r\n                                                <label for=\"ruleParamCheckBox_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        ">\r\n                                                    <div class=\"switch-inner\"" +
        ">\r\n                                                        <span class=\"switch-on\">");
    WriteTo(__razor_template_writer, TS("True"));
    WriteLiteralTo(__razor_template_writer, " <i class=\"fa-light fa-circle-check\"></i></span>\r\n                                                        <span class=\"switch-off\"><i class=\"fa-light fa-circle-check\"></i> ");
    WriteTo(__razor_template_writer, TS("False"));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                                    </div>\r\n                                                </label>\r\n                                            </div>\r\n                                        </span>\r\n                                            <span" +
        " ng-if=\"vm.getCriteriaPropertyTypeForParameter(rule, parameter) === 'guid' && parameter.possibleValues.length === 0 && parameter.name !== 'CriteriaProperty' && rule.pluralizedLookupObject\"" +
        ">\r\n                                            <isa-dropdown" +
        " ng-attr-id=\"tst_ruleManagerControl_{{groupIndex}}_{{ruleIndex}}_{{$index}}_{{rule.parameters.CriteriaProperty}}Dropdown\"" +
        "\r\n                                                          angular-controller=\"LookupDropdownController\"" +
        "\r\n                                                          class=\"lookup-dropdown\"" +
        "\r\n                                                          selected-value=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                          pluralized-entity-name=\"{{rule.pluralizedLookupObject}}\"" +
        "\r\n                                                          ng-model=\"rule.parameters[parameter.name]\"" +
        "\r\n                                                          sort-list=\"\"" +
        "\r\n                                                          required></isa-dropdown>\r\n                                        </span>\r\n                                        <select" +
        " ng-if=\"parameter.possibleValues.length > 0 && parameter.name !== 'CriteriaProperty'\"" +
        " name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        "\r\n                                                ng-model=\"rule.parameters[parameter.name]\"" +
        " required>\r\n                                            <option value=\"\" selected=\"selected\">");
    WriteTo(__razor_template_writer, TS("Select Value"));
    WriteLiteralTo(__razor_template_writer, "</option>\r\n                                            <option" +
        " ng-repeat=\"option in parameter.possibleValues\" value=\"{{option.value}}\" ng-bind=\"option.label || option.value\"" +
        "></option>\r\n                                        </select>\r\n                                        <select" +
        " ng-if=\"parameter.name === 'CriteriaProperty' && rule.properties.length !== 1\"" +
        " name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\"" +
        "\r\n                                                ng-model=\"rule.parameters[parameter.name]\"" +
        " ng-disabled=\"!rule.properties || rule.properties.length === 0\" ng-change=\"vm.changeProperty(rule)\"" +
        " required>\r\n                                            <option value=\"\" selected=\"selected\">");
    WriteTo(__razor_template_writer, TS("Select Property"));
    WriteLiteralTo(__razor_template_writer, "</option>\r\n                                            <option" +
        " ng-repeat=\"property in rule.properties\" value=\"{{property.value}}\" ng-bind=\"property.label\"" +
        "></option>\r\n                                        </select>\r\n                                        <span" +
        " ng-if=\"parameter.name === 'CriteriaProperty' && rule.properties.length === 1\"" +
        " name=\"ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}\" class=\"rule-manager__rule--readyonly\" ng-bind=\"rule.properties[0].label\"" +
        "></span>\r\n                                        <a href=\"javascript:void(0)\"" +
        " ng-if=\"!!parameter.toolTip || parameter.comparisonOperatorToolTips[rule.parameters['ComparisonOperator']]\"" +
        " class=\"button button-icon\" isa-tool-tip" +
        " content=\"{{::parameter.comparisonOperatorToolTips[rule.parameters['ComparisonOperator']] || parameter.toolTip}}\"" +
        "\r\n                                           position=\"top center\" offset=\"0 -2px\"><i class=\"fa-light fa-circle-question\"></i></a>" +
        "\r\n                                        <span class=\"rule-manager-error\" ng-show=\"vm.form.ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}.$touched\"" +
        ">\r\n                                            <span class=\"rule-manager-error__detail\" ng-show=\"vm.form.ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}.$error.required\">");
    WriteTo(__razor_template_writer, TS("This is required!"));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                            <span class=\"rule-manager-error__detail\"" +
        " ng-show=\"vm.form.ruleParam_{{groupIndex}}_{{ruleIndex}}_{{$index}}.$error.pattern && !vm.getCriteriaPropertyValidation(rule, 'error')\">");
    WriteTo(__razor_template_writer, TS("Invalid value!"));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                        </span>\r\n                                    </span>\r\n                                    <span" +
        " ng-if=\"parameter.name === 'ComparisonOperator'\"" +
        ">\r\n                                        <select name=\"ruleComparison_{{groupIndex}}_{{ruleIndex}}\" ng-model=\"rule.parameters[parameter.name]\"" +
        " ng-disabled=\"parameter.possibleValues.length === 1\"" +
        " required>\r\n                                            <option value=\"\"" +
        " ng-if=\"parameter.possibleValues.filter(vm.filterComparisonOperator(rule)).length > 1\" selected=\"selected\">");
    WriteTo(__razor_template_writer, TS("Select Operator"));
    WriteLiteralTo(__razor_template_writer, "</option>\r\n                                            <option" +
        " ng-repeat=\"option in parameter.possibleValues | filter:vm.filterComparisonOperator(rule)\" value=\"{{option.value}}\" ng-bind=\"option.label || option.value\"" +
        "></option>\r\n                                        </select>\r\n                                        <span" +
        " class=\"rule-manager-error\" ng-show=\"vm.form.ruleComparison_{{groupIndex}}_{{ruleIndex}}.$touched\"" +
        ">\r\n                                            <span class=\"rule-manager-error__detail\" ng-show=\"vm.form.ruleComparison_{{groupIndex}}_{{ruleIndex}}.$error.required\">");
    WriteTo(__razor_template_writer, TS("This is required!"));
    WriteLiteralTo(__razor_template_writer, "</span>\r\n                                        </span>\r\n                                    </span>\r\n                                </div>");
})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n                            </div>\r\n        " +
"                </div>\r\n                        <div class=\"grid-block rule-manager" +
"__add-rule\" ng-if=\"vm.showAddRule(groupIndex, ruleIndex)\">\r\n                           " +
" <a class=\"grid-block\" title=\"Add\" ng-click=\"vm.expandRule(groupIndex)\"><i class=\"fa-" +
"light fa-plus\"></i> ");

            
            #line 170 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                         Write(TS("Rule"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                        </div>\r\n                    </div>\r\n                </div" +
">\r\n                <div class=\"grid-block\" ng-if=\"vm.showCondition(groupIndex)\">\r\n      " +
"              <select class=\"rule-manager__select\" ng-model=\"group.groupCondition\" ng-chan" +
"ge=\"vm.changeGroupCondition(groupIndex, group.groupCondition)\">\r\n                 " +
"       <option label=\"And\" value=\"");

            
            #line 175 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                      Write(RuleClauseConditionOperator.And.ToString());

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 175 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                       Write(TS("And"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n                        <option label=\"Or\" value=\"");

            
            #line 176 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                     Write(RuleClauseConditionOperator.Or.ToString());

            
            #line default
            #line hidden
WriteLiteral("\">");

            
            #line 176 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                   Write(TS("Or"));

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n                    </select>\r\n                </div>\r\n                <" +
"div class=\"grid-block rule-manager__add-group\" ng-if=\"vm.showAddRuleGroup(groupInd" +
"ex)\">\r\n                    <a class=\"grid-block\" title=\"Add\" ng-click=\"vm.expandGroup" +
"()\"><i class=\"fa-light fa-plus\"></i>");

            
            #line 179 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                    Write(TS("Rule Group"));

            
            #line default
            #line hidden
WriteLiteral(@"</a>
                </div>
            </div>
        </div>
        <div class=""modal--medium"" zf-modal zf-closable=""modal"" id=""deleteRuleManagerRules"">
            <div class=""modal-content"">
                <h4 class=""text-center"">");

            
            #line 184 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                    Write(TS("Are you sure you want to delete every rule for this"));

            
            #line default
            #line hidden
WriteLiteral(" {{vm.entityDefinition.label}}?</h4>\r\n            </div>\r\n            <div class" +
"=\"modal-footer\">\r\n                <button zf-close class=\"button tertiary float-left\">" +
"Cancel</button>\r\n                <button data-test-selector=\"tst_ruleManagerControl" +
"_popupModalDeleteBtn\" ng-click=\"vm.removeAllRules()\" class=\"button secondary\">");

            
            #line 186 "..\..\..\SystemResources\Areas\Admin\Views\Data\ControlTypes\RuleManagerControl.cshtml"
                                                                                                    Write(TS("Delete"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
