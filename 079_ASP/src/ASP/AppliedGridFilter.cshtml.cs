using System;
using System.Web.WebPages;

using System.IO;

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/AppliedGridFilter.cshtml")]
    public class _Areas_Admin_Views_Directives_AppliedGridFilter_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public System.Web.WebPages.HelperResult ListOptions()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <li>
        <label id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_selectOrDeselect"">
            <input type=""checkbox"" class=""applied-grid-filter-options__checkbox"" ng-checked=""vm.hasSelectedOptions()"" ng-click=""vm.selectOrDeselectAllOptions()"" />
            <span class=""applied-grid-filter-options__label"" ng-if=""!vm.hasSelectedOptions()"">");

WebPageExecutingBase.WriteTo(__razor_helper_writer, TS("Select All"));

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"</span>
            <span class=""applied-grid-filter-options__label"" ng-if=""vm.hasSelectedOptions()"">");

WebPageExecutingBase.WriteTo(__razor_helper_writer, TS("Deselect All"));

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, "</span>\r\n</label>\r\n    </li>\r\n");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <li ng-repeat=""listOption in vm.options"">
        <label id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_option{{::listOption.value}}"">
            <input type=""checkbox"" ng-checked=""vm.isOptionSelected(listOption.value)"" ng-click=""vm.updateFiltersWithListOption(listOption.value)"" class=""applied-grid-filter-options__checkbox"" />
            <span class=""applied-grid-filter-options__label"" ng-class=""{ 'applied-grid-filter-options__label--selected': vm.isOptionSelected(listOption.value)}"">{{::listOption.label}}</span>
        </label>
    </li>
");
            });
        }

        public System.Web.WebPages.HelperResult DateTimePickers(String disabledFilter)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <div class=""applied-grid-filter-datetime__wrap"">
        <label class=""applied-grid-filter-options__label"">Start Date</label>
        <div class=""applied-grid-filter-datetime__input-wrap {{::vm.filterDefinition.name}}-datetime-value-between"">
            <isa-date-time-picker id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_datetimeValueBetween""");

WriteAttributeTo(__razor_helper_writer, "ng-disabled", Tuple.Create(" ng-disabled=\"", 9222), Tuple.Create("\"", 9251)
, Tuple.Create(Tuple.Create("", 9236), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 9236), false)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-change=\"vm.changeStartDate()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-blur=\"vm.filterDateTime()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " model=\"vm.filterValue.dateTimeValue\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " date-format=\"yyyy-MM-ddTHH:mm:sszzz\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></isa-date-time-picker>
            <a id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_datetimeValueBetween_clear""");

WriteAttributeTo(__razor_helper_writer, "ng-class", Tuple.Create(" ng-class=\"", 9525), Tuple.Create("\"", 9608)
            , Tuple.Create(Tuple.Create("", 9536), Tuple.Create("{", 9536), true)
            , Tuple.Create(Tuple.Create(" ", 9537), Tuple.Create("'applied-grid-filter-datetime__clear-icon--disabled':", 9538), true)
, Tuple.Create(Tuple.Create(" ", 9591), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 9592), false)
            , Tuple.Create(Tuple.Create("", 9607), Tuple.Create("}", 9607), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " class=\"applied-grid-filter-datetime__clear-icon fa-light fa-xmark\"");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 9676), Tuple.Create("\"", 9729)
            , Tuple.Create(Tuple.Create("", 9687), Tuple.Create("vm.clearDateTime(\'after\',", 9687), true)
, Tuple.Create(Tuple.Create(" ", 9712), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 9713), false)
            , Tuple.Create(Tuple.Create("", 9728), Tuple.Create(")", 9728), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></a>
        </div>
    </div>
");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <div class=""applied-grid-filter-datetime__wrap"">
        <label class=""applied-grid-filter-options__label"">End Date</label>
        <div class=""applied-grid-filter-datetime__input-wrap {{::vm.filterDefinition.name}}-datetime-value-between2"">
            <isa-date-time-picker id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_datetimeValueBetween2""");

WriteAttributeTo(__razor_helper_writer, "ng-disabled", Tuple.Create(" ng-disabled=\"", 10140), Tuple.Create("\"", 10169)
, Tuple.Create(Tuple.Create("", 10154), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 10154), false)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-change=\"vm.changeEndDate()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-blur=\"vm.filterDateTime()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " model=\"vm.filterValue.dateTimeValue2\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " date-format=\"yyyy-MM-ddTHH:mm:sszzz\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></isa-date-time-picker>
            <a id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_datetimeValueBetween2_clear""");

WriteAttributeTo(__razor_helper_writer, "ng-class", Tuple.Create(" ng-class=\"", 10443), Tuple.Create("\"", 10526)
            , Tuple.Create(Tuple.Create("", 10454), Tuple.Create("{", 10454), true)
            , Tuple.Create(Tuple.Create(" ", 10455), Tuple.Create("\'applied-grid-filter-datetime__clear-icon--disabled\':", 10456), true)
, Tuple.Create(Tuple.Create(" ", 10509), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 10510), false)
            , Tuple.Create(Tuple.Create("", 10525), Tuple.Create("}", 10525), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " class=\"applied-grid-filter-datetime__clear-icon fa-light fa-xmark\"");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 10594), Tuple.Create("\"", 10648)
            , Tuple.Create(Tuple.Create("", 10605), Tuple.Create("vm.clearDateTime(\'before\',", 10605), true)
, Tuple.Create(Tuple.Create(" ", 10631), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 10632), false)
            , Tuple.Create(Tuple.Create("", 10647), Tuple.Create(")", 10647), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></a>
        </div>
    </div>
");
            });
        }

        public System.Web.WebPages.HelperResult DatePickers(String disabledFilter)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <div class=""applied-grid-filter-datetime__wrap"">
        <label class=""applied-grid-filter-options__label"">Start Date</label>
        <div class=""applied-grid-filter-datetime__input-wrap {{::vm.filterDefinition.name}}-datetime-value-between"">
            <isa-date-picker");

WriteAttributeTo(__razor_helper_writer, "ng-disabled", Tuple.Create(" ng-disabled=\"", 11014), Tuple.Create("\"", 11043)
, Tuple.Create(Tuple.Create("", 11028), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 11028), false)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-change=\"vm.changeStartDate(true)\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-blur=\"vm.filterDateTime()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " model=\"vm.filterValue.dateTimeValue\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " date-format=\"yyyy-MM-dd\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></isa-date-picker>
            <a");

WriteAttributeTo(__razor_helper_writer, "ng-class", Tuple.Create(" ng-class=\"", 11208), Tuple.Create("\"", 11287)
            , Tuple.Create(Tuple.Create("", 11219), Tuple.Create("{", 11219), true)
            , Tuple.Create(Tuple.Create(" ", 11220), Tuple.Create("\'applied-grid-filter-date__clear-icon--disabled\':", 11221), true)
, Tuple.Create(Tuple.Create(" ", 11270), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 11271), false)
            , Tuple.Create(Tuple.Create("", 11286), Tuple.Create("}", 11286), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " class=\"applied-grid-filter-date__clear-icon fa-light fa-xmark\"");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 11351), Tuple.Create("\"", 11410)
            , Tuple.Create(Tuple.Create("", 11362), Tuple.Create("vm.clearDateTime(\'after\',", 11362), true)
, Tuple.Create(Tuple.Create(" ", 11387), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 11388), false)
            , Tuple.Create(Tuple.Create("", 11403), Tuple.Create(",", 11403), true)
            , Tuple.Create(Tuple.Create(" ", 11404), Tuple.Create("true)", 11405), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></a>
        </div>
    </div>
");
WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"    <div class=""applied-grid-filter-datetime__wrap"">
        <label class=""applied-grid-filter-options__label"">End Date</label>
        <div class=""applied-grid-filter-datetime__input-wrap {{::vm.filterDefinition.name}}-datetime-value-between2"">
            <isa-date-picker");

WriteAttributeTo(__razor_helper_writer, "ng-disabled", Tuple.Create(" ng-disabled=\"", 11725), Tuple.Create("\"", 11754)
, Tuple.Create(Tuple.Create("", 11739), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 11739), false)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-change=\"vm.changeEndDate(true)\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " ng-blur=\"vm.filterDateTime()\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " model=\"vm.filterValue.dateTimeValue2\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " date-format=\"yyyy-MM-dd\"");

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></isa-date-picker>
            <a");

WriteAttributeTo(__razor_helper_writer, "ng-class", Tuple.Create(" ng-class=\"", 11918), Tuple.Create("\"", 11997)
            , Tuple.Create(Tuple.Create("", 11929), Tuple.Create("{", 11929), true)
            , Tuple.Create(Tuple.Create(" ", 11930), Tuple.Create("\'applied-grid-filter-date__clear-icon--disabled\':", 11931), true)
, Tuple.Create(Tuple.Create(" ", 11980), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 11981), false)
            , Tuple.Create(Tuple.Create("", 11996), Tuple.Create("}", 11996), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, " class=\"applied-grid-filter-date__clear-icon fa-light fa-xmark\"");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 12061), Tuple.Create("\"", 12121)
            , Tuple.Create(Tuple.Create("", 12072), Tuple.Create("vm.clearDateTime(\'before\',", 12072), true)
, Tuple.Create(Tuple.Create(" ", 12098), Tuple.Create<System.Object, System.Int32>(disabledFilter
, 12099), false)
            , Tuple.Create(Tuple.Create("", 12114), Tuple.Create(",", 12114), true)
            , Tuple.Create(Tuple.Create(" ", 12115), Tuple.Create("true)", 12116), true)
);

WebPageExecutingBase.WriteLiteralTo(__razor_helper_writer, @"></a>
        </div>
    </div>
");
            });
        }
        #line hidden
        #pragma warning disable 1998
        public override void Execute()
        {
WriteLiteral(@"<div>
    <div");

WriteLiteral(" ng-if=\"vm.filterDefinition.isApplied\"");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" id=\"added-filter-{{::vm.filterDefinition.name}}\"");

WriteLiteral(" class=\"applied-grid-filter layout-flex flex-center\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_remove\"");

WriteLiteral(" class=\"applied-grid-filter__close-icon fa-light fa-xmark\"");

WriteLiteral(" ng-click=\"vm.removeFilter(vm.filterDefinition)\"");

WriteLiteral("></a>\r\n            <a");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_toggle\"");

WriteLiteral(" isa-popup-toggle=\"{{vm.prefix + \'filterOptionsMenu-\' + vm.filterDefinition.name}}\"" +
"");

WriteLiteral(" popup-target=\"added-filter-{{::vm.filterDefinition.name}}\"");

WriteLiteral(" popup-start-open=\"!vm.isExistingFilter\"");

WriteLiteral(" class=\"layout-flex flex-center\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"applied-grid-filter__display-text\"");

WriteLiteral(">{{::vm.filterDefinition.label}}:</span> <span");

WriteLiteral(" class=\"applied-grid-filter__display-value\"");

WriteLiteral(" ng-bind=\"vm.getFilterValueDisplay()\"");

WriteLiteral(@"></span>
                <i class=""applied-grid-filter__dropdown-arrow fa-light fa-chevron-down""></i>
            </a>
        </span>
        <isa-popup");

WriteLiteral(" ng-attr-id=\"{{::vm.prefix + \'filterOptionsMenu-\' + vm.filterDefinition.name}}\"");

WriteLiteral(" position=\"top left\"");

WriteLiteral(" target-position=\"bottom left\"");

WriteLiteral(" close-on-click=\"false\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"applied-grid-filter-popup\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'standard\'\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_value\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"applied-grid-filter__value\"");

WriteLiteral(" ng-model=\"vm.filterValue.textValue\"");

WriteLiteral(" ng-change=\"vm.updateFilter()\"");

WriteLiteral(" ng-show=\"vm.htmlInputType === \'text\' && !vm.disableTextValueField()\"");

WriteLiteral(" />\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"applied-grid-filter__value\"");

WriteLiteral(" disabled");

WriteLiteral(" ng-show=\"vm.htmlInputType === \'text\' && vm.disableTextValueField()\"");

WriteLiteral(" />\r\n\r\n                    <span");

WriteLiteral(" class=\"layout-flex\"");

WriteLiteral(" ng-show=\"vm.htmlInputType === \'number\'\"");

WriteLiteral(">\r\n                        <span>\r\n                            <input");

WriteLiteral(" limit-text-to=\"12\"");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_numberValue1\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" class=\"applied-grid-filter-popup__input\"");

WriteLiteral(" ng-model=\"vm.filterValue.numberValue\"");

WriteLiteral(" ng-change=\"vm.updateFilter()\"");

WriteLiteral(" />\r\n                        </span>\r\n                        <span");

WriteLiteral(" class=\"applied-grid-filter-popup__input-seperator\"");

WriteLiteral(" ng-show=\"vm.showBetweenInputs\"");

WriteLiteral("> - </span>\r\n                        <span>\r\n                            <input");

WriteLiteral(" limit-text-to=\"12\"");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_numberValue2\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" class=\"applied-grid-filter-popup__input\"");

WriteLiteral(" ng-model=\"vm.filterValue.numberValue2\"");

WriteLiteral(" ng-change=\"vm.updateFilter()\"");

WriteLiteral(" ng-show=\"vm.showBetweenInputs\"");

WriteLiteral(" />\r\n                        </span>\r\n                    </span>\r\n\r\n                    <ul");

WriteLiteral(" class=\"applied-grid-filter-options\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" ng-repeat=\"filterOperator in ::vm.filterOperators\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_type{{::filter" +
"Operator.operator}}\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"filter-type-{{::vm.filterDefinition.name}}\"");

WriteLiteral(" ng-model=\"vm.selectedFilterOperator\"");

WriteLiteral(" ng-value=\"filterOperator\"");

WriteLiteral(" ng-change=\"vm.updateFilter(true)\"");

WriteLiteral(" class=\"applied-grid-filter-options__checkbox\"");

WriteLiteral(" />\r\n                                <span");

WriteLiteral(" class=\"applied-grid-filter-options__label\"");

WriteLiteral(" ng-class=\"{ \'applied-grid-filter-options__label--selected\': vm.selectedFilterOper" +
"ator === filterOperator}\"");

WriteLiteral(">{{::filterOperator.label}}</span>\r\n                            </label>\r\n                " +
"        </li>\r\n                    </ul>\r\n                </div>\r\n                <div" +
"");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'selectList\'\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"applied-grid-filter-options\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

  Write(ListOptions());

WriteLiteral(@"
                    </ul>
                </div>
                <div");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'lookup\' || vm.filterDefinition.fil" +
"teringType === \'dynamic\'\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_value\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"applied-grid-filter__value\"");

WriteLiteral(" ng-model=\"vm.filterValue.optionsFilter\"");

WriteLiteral(" ng-change=\"vm.filterOptions()\"");

WriteLiteral(" ng-show=\"vm.htmlInputType === \'text\'\"");

WriteLiteral("/>\r\n                    <ul");

WriteLiteral(" class=\"applied-grid-filter-options\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

  Write(ListOptions());

WriteLiteral(@"
                    </ul>
                </div>
                <div");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'boolean\'\"");

WriteLiteral(">\r\n                    <ul");

WriteLiteral(" class=\"applied-grid-filter-options\"");

WriteLiteral(@">
                        <li>
                            <label id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_typetrue"">
                                <input type=""checkbox"" ng-change=""vm.clickBooleanFilter(true)"" ng-model=""vm.filterValue.booleanTrueValue"" class=""applied-grid-filter-options__checkbox""/>
                                <span class=""applied-grid-filter-options__label"" ng-class=""{ 'applied-grid-filter-options__label--selected': vm.filterValue.booleanTrueValue}"">{{::vm.filterDefinition.trueLabel}}</span>
                            </label>
                        </li>
                        <li>
                            <label id=""tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_typefalse"">
                                <input type=""checkbox"" ng-change=""vm.clickBooleanFilter(false)"" ng-model=""vm.filterValue.booleanFalseValue"" class=""applied-grid-filter-options__checkbox""/>
                                <span class=""applied-grid-filter-options__label"" ng-class=""{ 'applied-grid-filter-options__label--selected': vm.filterValue.booleanFalseValue}"">{{::vm.filterDefinition.falseLabel}}</span>
                            </label>
                        </li>
                    </ul>
                </div>
                <div");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'datetime\'\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"vm.filterDefinition.propertyType === \'datetimeoffset\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

  Write(DateTimePickers("false"));

WriteLiteral("\r\n                    </div>\r\n\r\n                    <ul");

WriteLiteral(" class=\"applied-grid-filter-options\"");

WriteLiteral(" ng-if=\"vm.filterDefinition.propertyType === \'datetimeoffset?\'\"");

WriteLiteral(">\r\n                        <li");

WriteLiteral(" ng-repeat=\"filterOperator in ::vm.filterOperators\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" id=\"tst_{{::vm.prefix}}appliedFilter_{{::vm.filterDefinition.name}}_type{{::filter" +
"Operator.operator}}\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"filter-type-{{::vm.filterDefinition.name}}\"");

WriteLiteral(" ng-model=\"vm.selectedFilterOperator\"");

WriteLiteral(" ng-value=\"filterOperator\"");

WriteLiteral(" ng-change=\"vm.filterDateTime()\"");

WriteLiteral(" class=\"applied-grid-filter-options__checkbox\"");

WriteLiteral("/>\r\n                                <span");

WriteLiteral(" class=\"applied-grid-filter-options__label\"");

WriteLiteral(" ng-class=\"{ \'applied-grid-filter-options__label--selected\': vm.selectedFilterOper" +
"ator === filterOperator}\"");

WriteLiteral(">{{::filterOperator.label}}</span>\r\n                            </label>\r\n\r\n       " +
"                     <div");

WriteLiteral(" ng-if=\"filterOperator.operator === \'byDate\' && vm.filterDefinition.propertyType ===" +
" \'datetimeoffset?\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

  Write(DateTimePickers("vm.selectedFilterOperator.operator !== \'byDate\'"));

WriteLiteral(@"
                            </div>
                        </li>
                    </ul>
                </div>
                <div");

WriteLiteral(" ng-if=\"::vm.filterDefinition.filteringType === \'date\'\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"vm.filterDefinition.propertyType === \'datetime\'\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

  Write(DatePickers("false"));

WriteLiteral("\r\n                    </div>\r\n                </div>\r\n            </div>\r\n      " +
"  </isa-popup>\r\n    </div>\r\n</div>\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

        }
        #pragma warning restore 1998
    }
}
#pragma warning restore 1591
