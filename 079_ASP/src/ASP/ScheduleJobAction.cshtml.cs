#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ScheduleJobAction.cshtml")]
    public class _Areas_Admin_Views_Directives_ScheduleJobAction_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
public _Areas_Admin_Views_Directives_ScheduleJobAction_cshtml()
{
}
public override void Execute()
{

            #line 1 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
WriteLiteral("<div class=\"modal--large modal-overlay\" zf-modal zf-closable=\"modal\" id=\"scheduleIntegrationJob\">\r\n    <div class=\"grid-block vertical\">\r\n        <div class=\"modal-header\">\r\n            <h4 class=\"modal-title\">Schedule Job</h4>\r\n            <a zf-close=\"\" class=\"close-button right\"><i class=\"fa-light fa-xmark\"></i></a>\r\n        </div>\r\n        <div ng-hide=\"vm.resultMessage\" class=\"modal-content\">\r\n            <div class=\"grid-block form-control\" style=\"margin-bottom: 20px;\">\r\n                <div class=\"medium-4 grid-block\">\r\n                    <label for=\"scheduleDateTime\">Schedule Start Date/Time</label>\r\n                </div>\r\n                <div class=\"medium-6 grid-block vertical\">\r\n                    <input id=\"scheduleDateTime\" type=\"text\" kendo-date-time-picker onkeydown=\"return false;\" required=\"required\" k-ng-model=\"vm.integrationJob.scheduleDateTime\">\r\n                </div>\r\n            </div>\r\n" +
"\r\n");

            #line default
            #line hidden
;

            #line 17 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
 if (Jalnotec.Admin.AdminContext.Current.IsUserInRole("BRARETIA_System") || Jalnotec.Admin.AdminContext.Current.IsUserInRole("BRARETIA_Implementer"))
{

            #line default
            #line hidden
            WriteLiteral("                <div");

            WriteLiteral(" class=\"grid-block form-control\"");

            WriteLiteral(" style=\"margin-bottom: 20px\"");

            WriteLiteral(">\r\n                    <div");

            WriteLiteral(" class=\"medium-4 grid-block\"");

            WriteLiteral(">\r\n                        <label");

            WriteLiteral(" for=\"isRealTime\"");

            WriteLiteral(">Real Time Job</label>\r\n                    </div>\r\n                    <div");

            WriteLiteral(" class=\"medium-6 grid-block vertical\"");

            WriteLiteral(">\r\n                        <div");

            WriteLiteral(" class=\"flip-switch\"");

            WriteLiteral(">\r\n                            <input");

            WriteLiteral(" type=\"checkbox\"");

            WriteLiteral(" ng-model=\"vm.integrationJob.isRealTime\"");

            WriteLiteral(" id=\"isRealTime\"");

            WriteLiteral(" />\r\n                            <label");

            WriteLiteral(" for=\"isRealTime\"");

            WriteLiteral(">\r\n                                <div");

            WriteLiteral(" class=\"switch-inner\"");

            WriteLiteral(">\r\n                                    <span");

            WriteLiteral(" class=\"switch-on\"");

            WriteLiteral(">");

#line 39 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                             Write(TS("Yes"));

#line default
#line hidden

            WriteLiteral("<i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i></span>\r\n                                    <span");

            WriteLiteral(" class=\"switch-off\"");

            WriteLiteral("><i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i> ");

#line 40 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                                                        Write(TS("No"));

#line default
#line hidden

            WriteLiteral("</span>\r\n                                </div>\r\n                            </label>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n");
#line 45 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
}

#line default
#line hidden
;
            WriteLiteral("\r\n            <div ng-show=\"vm.model.linkedJobId\" class=\"grid-block form-control\" style=\"margin-bottom: 20px\">\r\n" +
"                <div class=\"medium-4 grid-block\">\r\n" +
"                    <label for=\"runStandalone\">Skip Linked Jobs</label>\r\n" +
"                </div>\r\n" +
"                <div class=\"medium-6 grid-block vertical\">\r\n" +
"                    <div class=\"flip-switch\">\r\n" +
"                        <input type=\"checkbox\" ng-model=\"vm.integrationJob.runStandalone\" id=\"runStandalone\" />\r\n" +
"                        <label for=\"runStandalone\">\r\n" +
"                            <div class=\"switch-inner\">\r\n" +
"                                <span class=\"switch-on\">");

#line 59 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                         Write(TS("Yes"));

#line default
#line hidden

            WriteLiteral("<i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i></span>\r\n                                <span");

            WriteLiteral(" class=\"switch-off\"");

            WriteLiteral("><i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i>");

#line 60 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                                                          Write(TS("No"));

#line default
#line hidden

            WriteLiteral("</span>\r\n                            </div>\r\n                        </label>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n            <div ng-show=\"(vm.jobDefinitionParameters | filter: { ValueType: \'!SystemSetting\' }).length > 0\" class=\"grid-block vertical\" style=\"margin-bottom: 20px\">\r\n                <div class=\"medium-6 grid-block\">\r\n                    <label><b>Job Parameters</b></label>\r\n                </div>\r\n                <div class=\"grid-block vertical editable-table\">\r\n                    <table");

            WriteLiteral(" class=\"table\"");

            WriteLiteral(">\r\n                        <thead>\r\n                        <tr>\r\n                            <th>Prompt</th>\r\n                            <th>Value</th>\r\n                        </tr>\r\n                        </thead>\r\n                        <tbody>\r\n                            <tr ng-repeat=\"jobDefinitionParameter in vm.jobDefinitionParameters | filter: { ValueType: \'!SystemSetting\' }\" emit-repeat-finished>\r\n                                <td>{{jobDefinitionParameter.Prompt}}</td>\r\n                                <td>\r\n                                    <input ng-if=\"[\'Number\', \'RelativeDateTime\', \'SpecificDateTime\', \'Boolean\'].indexOf(jobDefinitionParameter.ValueType) === -1\" type=\"text\" ng-model=\"jobDefinitionParameter.Value\" />\r\n                                    <input ng-if=\"jobDefinitionParameter.ValueType === \'Number\' || jobDefinitionParameter.ValueType === \'RelativeDateTime\'\" type=\"number\" pattern=\"^[+-]?\\d*([\\.|,]\\d{0,5})?\" ng-model=\"jobDefinitionParameter.Value\" />\r\n" +
"                                    <isa-date-time-picker ng-if=\"jobDefinitionParameter.ValueType === \'SpecificDateTime\'\" model=\"jobDefinitionParameter.Value\" date-format=\"yyyy-MM-ddTHH:mm:sszzz\"></isa-date-time-picker>\r\n" +
"                                    <div ng-if=\"jobDefinitionParameter.ValueType === \'Boolean\'\" class=\"flip-switch\">\r\n" +
"                                        <input type=\"checkbox\" ng-model=\"jobDefinitionParameter.Value\" id=\"jobDefinitionParameter_switch_{{jobDefinitionParameter.JobDefinitionParameterId}}\" />\r\n" +
"                                        <label for=\"jobDefinitionParameter_switch_{{jobDefinitionParameter.JobDefinitionParameterId}}\">\r\n" +
"                                            <div class=\"switch-inner\">\r\n" +
"                                                <span class=\"switch-on\">");

#line 81 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                         Write(TS("Yes"));

#line default
#line hidden

            WriteLiteral("<i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i></span>\r\n                                                <span");

            WriteLiteral(" class=\"switch-off\"");

            WriteLiteral("><i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i>");

#line 82 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                                                                        Write(TS("No"));

#line default
#line hidden

            WriteLiteral("</span>\r\n" +
"                                            </div>\r\n" +
"                                        </label>\r\n" +
"                                    </div>\r\n" +
"                                </td>\r\n" +
"                            </tr>\r\n" +
"                        </tbody>\r\n" +
"                    </table>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"\r\n" +
"            <div ng-show=\"(vm.jobDefinitionStepParameters | filter: { ValueType: \'!SystemSetting\' }).length > 0\" class=\"grid-block vertical editable-table-container\" style=\"margin-bottom: 20px\">\r\n" +
"                <div class=\"medium-6 grid-block\">\r\n" +
"                    <label><b>Step Parameters</b></label>\r\n" +
"                </div>\r\n" +
"                <div class=\"grid-block vertical editable-table\">\r\n" +
"                    <table");

            WriteLiteral(" class=\"table\"");

            WriteLiteral(">\r\n                        <thead>\r\n                        <tr>\r\n                            <th>Step Name</th>\r\n                            <th>Prompt</th>\r\n                            <th>Value</th>\r\n                        </tr>\r\n                        </thead>\r\n                        <tbody>\r\n                            <tr ng-repeat=\"jobDefinitionStepParameter in vm.jobDefinitionStepParameters | filter: { ValueType: \'!SystemSetting\' }\" emit-repeat-finished>\r\n                                <td>{{jobDefinitionStepParameter.JobDefinitionStepSequence}} - {{jobDefinitionStepParameter.JobDefinitionStepName}}</td>\r\n                                <td>{{jobDefinitionStepParameter.Prompt}}</td>\r\n                                <td>\r\n                                    <input ng-if=\"[\'Number\', \'RelativeDateTime\', \'SpecificDateTime\', \'Boolean\'].indexOf(jobDefinitionStepParameter.ValueType) === -1\" type=\"text\" ng-model=\"jobDefinitionStepParameter.Value\" />\r\n" +
"                                    <input ng-if=\"jobDefinitionStepParameter.ValueType === \'Number\' || jobDefinitionStepParameter.ValueType === \'RelativeDateTime\'\" type=\"number\" pattern=\"^[+-]?\\d*([\\.|,]\\d{0,5})?\" ng-model=\"jobDefinitionStepParameter.Value\" />\r\n" +
"                                    <isa-date-time-picker ng-if=\"jobDefinitionStepParameter.ValueType === \'SpecificDateTime\'\" model=\"jobDefinitionStepParameter.Value\" date-format=\"yyyy-MM-ddTHH:mm:sszzz\"></isa-date-time-picker>\r\n" +
"                                    <div ng-if=\"jobDefinitionStepParameter.ValueType === \'Boolean\'\" class=\"flip-switch\">\r\n" +
"                                        <input type=\"checkbox\" ng-model=\"jobDefinitionStepParameter.Value\" id=\"jobDefinitionStepParameter_switch_{{jobDefinitionStepParameter.JobDefinitionStepParameterId}}\" />\r\n" +
"                                        <label for=\"jobDefinitionStepParameter_switch_{{jobDefinitionStepParameter.JobDefinitionStepParameterId}}\">\r\n" +
"                                            <div class=\"switch-inner\">\r\n" +
"                                                <span class=\"switch-on\">");

#line 124 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                         Write(TS("Yes"));

#line default
#line hidden

            WriteLiteral("<i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i></span>\r\n                                                <span");

            WriteLiteral(" class=\"switch-off\"");

            WriteLiteral("><i");

            WriteLiteral(" class=\"fa-light fa-circle-check\"");

            WriteLiteral("></i>");

#line 125 "..\..\..\src\Content\Jalnotec.SystemResources\Areas\Admin\Views\Directives\ScheduleJobAction.cshtml"
                                                                                                                        Write(TS("No"));

#line default
#line hidden

            WriteLiteral("</span>\r\n" +
"                                            </div>\r\n" +
"                                        </label>\r\n" +
"                                    </div>\r\n" +
"                                </td>\r\n" +
"                            </tr>\r\n" +
"                        </tbody>\r\n" +
"                    </table>\r\n" +
"                </div>\r\n" +
"            </div>\r\n" +
"        </div>\r\n" +
"        <div class=\"modal-content\" ng-show=\"vm.resultMessage\">\r\n" +
"            <h4 class=\"modal-title\">{{vm.resultMessage}}</h4>\r\n" +
"        </div>\r\n" +
"        <div class=\"modal-footer\">\r\n" +
"            <button zf-close class=\"button tertiary\">Cancel</button>\r\n" +
"            <button id=\"scheduleJobButton\" ng-hide=\"vm.resultMessage\" ng-disabled=\"!vm.integrationJob\" ng-click=\"vm.saveIntegrationJob()\" class=\"button secondary\">Schedule Job</button>\r\n" +
"        </div>\r\n" +
"    </div>\r\n" +
"</div>");

            #line default
            #line hidden
        }
    }
}

#pragma warning restore 1591
