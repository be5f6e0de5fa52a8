#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Themes\Responsive\Views\Directives\List\ScheduleReminderPopup.cshtml"
    
    #line default
    #line hidden
    using Jalnotec.WebFramework.Mvc;
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\List\ScheduleReminderPopup.cshtml"
    
    #line default
    #line hidden
    using System.Collections.Generic;
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\List\ScheduleReminderPopup.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\List\ScheduleReminderPopup.cshtml"
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/List/ScheduleReminderPopup.cshtml")]
    public partial class _Themes_Responsive_Views_Directives_List_ScheduleReminderPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_List_ScheduleReminderPopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-schedule-reminder\"");

WriteLiteral(" class=\"reveal-modal popup-schedule-reminder\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(" ng-show=\"!vm.inProgress\"");

WriteLiteral(">\r\n        <h2");

WriteLiteral(" ng-if=\"!vm.cancelingReminder\"");

WriteLiteral(">[% translate \'Schedule Email Reminder\' %]</h2>\r\n        <h2");

WriteLiteral(" ng-if=\"vm.cancelingReminder\"");

WriteLiteral(">[% translate \'Cancel Email Reminder\' %]</h2>\r\n        <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(" ng-if=\"!vm.cancelingReminder\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" novalidate");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"!vm.completed\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(@">
                        <span ng-if=""vm.list.schedule === null"">[% siteMessage 'Lists_Send_Reminders' %]</span>
                        <span ng-if=""vm.list.schedule !== null"">[% siteMessage 'Lists_Schedule_Edit_Or_Cancel' %]</span>
                        <button");

WriteLiteral(" id=\"tst_scheduleReminderPopup_showCancelReminder_btn\"");

WriteLiteral(" ng-if=\"vm.list.schedule !== null\"");

WriteLiteral(" ng-click=\"vm.showCancelReminder()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel-reminder\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(@">[% translate 'Stop Reminder' %]</button>
                    </div>
                    <div class=""row"">
                        <div class=""large-4 columns schedule-field-label"">
                            <span>[% translate 'Repeats' %]</span>
                        </div>
                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <select");

WriteLiteral(" ng-model=\"vm.repeatPeriod\"");

WriteLiteral(" ng-change=\"vm.changeRepeatPeriod()\"");

WriteLiteral(@">
                                <option value=""Weekly"">[% translate 'Weekly' %]</option>
                                <option value=""Monthly"">[% translate 'Monthly' %]</option>
                            </select>
                        </div>
                        <div");

WriteLiteral(" class=\"large-4 columns schedule-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'Every\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-2 columns repeat-interval-field\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-model=\"vm.repeatInterval\"");

WriteLiteral(" ng-model-options=\"{ updateOn: \'blur\' }\"");

WriteLiteral("/>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-6 columns repeat-interval-postfix\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Weekly\'\"");

WriteLiteral(">[% translate \'week(s)\' %]</span>\r\n                            <span");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Monthly\'\"");

WriteLiteral(">[% translate \'month(s)\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-4 columns schedule-field-label\"");

WriteLiteral(">\r\n                            <span");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Weekly\'\"");

WriteLiteral(">[% translate \'Day of the week\' %]</span>\r\n                            <span");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Monthly\'\"");

WriteLiteral(">[% translate \'Day of the month\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <select");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Weekly\'\"");

WriteLiteral(" ng-model=\"vm.sendDayOfWeek\"");

WriteLiteral(" ng-options=\"item as item.value for item in vm.list.sendDayOfWeekPossibleValues\"");

WriteLiteral("></select>\r\n                            <select");

WriteLiteral(" ng-if=\"vm.repeatPeriod === \'Monthly\'\"");

WriteLiteral(" ng-model=\"vm.sendDayOfMonth\"");

WriteLiteral(" ng-options=\"item as item.value for item in vm.list.sendDayOfMonthPossibleValues\"");

WriteLiteral("></select>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-4 columns schedule-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'Start Date\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"start-date-selector datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.startDate\"");

WriteLiteral(" pick-a-date-options=\"{clear: \'\'}\"");

WriteLiteral(" />\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-4 columns schedule-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'End Date\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(@">
                            <div><label class=""radio-label""><input type=""radio"" name=""hasEndDate"" value=""false"" ng-model=""vm.hasEndDate"" /> [% translate 'No end date' %]</label></div>
                            <div><label class=""radio-label"" ng-click=""vm.openEndDatePicker($event)""><input type=""radio"" name=""hasEndDate"" value=""true"" ng-model=""vm.hasEndDate"" /> [% translate 'On' %]</label> <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"end-date-selector datepicker\"");

WriteLiteral(" braretia-pick-a-date=\"vm.endDate\"");

WriteLiteral(" /></div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-4 columns schedule-field-label\"");

WriteLiteral(">\r\n                            <span>[% translate \'Message\' %]/[% translate \'Notes\' %]</span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"large-8 columns\"");

WriteLiteral(">\r\n                            <textarea");

WriteLiteral(" ng-model=\"vm.message\"");

WriteLiteral(" maxlength=\"300\"");

WriteLiteral(" braretia-limit-number-of-characters=\"300\"");

WriteLiteral("></textarea>\r\n                            <div");

WriteLiteral(" class=\"max-field-tooltip\"");

WriteLiteral(">\r\n                                <braretia-characters-left-counter");

WriteLiteral(" field-model=\"vm.message\"");

WriteLiteral(" limit=\"300\"");

WriteLiteral("></braretia-characters-left-counter>\r\n                                [% translate \'characters left\' %]\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_scheduleReminderPopup_cancel_btn\"");

WriteLiteral("ng-click=\"vm.closeModal()\"");

WriteLiteral(" class=\"btn tertiary btn-cancel\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                            <button");

WriteLiteral(" id=\"tst_scheduleReminderPopup_schedule_btn\"");

WriteLiteral(" ng-click=\"vm.scheduleReminder()\"");

WriteLiteral(" class=\"btn primary btn-schedule\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Schedule\' %]</button>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.completed\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"tst_scheduleReminderPopup_saved_message\"");

WriteLiteral(">[% siteMessage \'Lists_Schedule_Saved\' %]</span>\r\n                </div>\r\n            </form>\r\n            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"vm.cancelingReminder\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"!vm.completed\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"cancel-confirmation\"");

WriteLiteral(">\r\n                    <span>[% siteMessage \'Lists_Schedule_Cancel_Confirmation\' %]</span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"row btns\"");

WriteLiteral(">\r\n                    <button");

WriteLiteral(" id=\"tst_scheduleReminderPopup_cancelReminder_no_btn\"");

WriteLiteral(" ng-click=\"vm.hideCancelReminder()\"");

WriteLiteral(" class=\"btn tertiary btn-no\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'No\' %]</button>\r\n                    <button");

WriteLiteral(" id=\"tst_scheduleReminderPopup_cancelReminder_yes_btn\"");

WriteLiteral(" ng-click=\"vm.cancelReminder()\"");

WriteLiteral(" class=\"btn primary btn-yes\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Yes\' %]</button>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.completed\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" id=\"tst_scheduleReminderPopup_canceled_message\"");

WriteLiteral(">[% siteMessage \'Lists_Schedule_Canceled\' %]</span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
