namespace ASP
{
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	using System.Web.Mvc.Html;
	using Jalnotec.WebFramework.Mvc;
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/BudgetView/Standard.cshtml")]
	public class _Themes_Responsive_Views_Widgets_BudgetView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
	{
		public _Themes_Responsive_Views_Widgets_BudgetView_Standard_cshtml()
		{
		}
		public override void Execute()
		{

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"BudgetController as vm\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" ng-if=\"vm.isReady\"");

WriteLiteral(">\r\n        <div>\r\n            <dl");

WriteLiteral(" class=\"sub-nav\"");

WriteLiteral(">\r\n                <dd");

WriteLiteral(" id=\"tst_budgetManagement_setupTab\"");

WriteLiteral(" data-braretia-tab=\"BudgetSetup\"");

WriteLiteral(" class=\"active\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate \'Budget Setup\' %]</a>\r\n                </dd>\r\n                <dd");

WriteLiteral(" id=\"tst_budgetManagement_maintenanceTab\"");

WriteLiteral(" data-braretia-tab=\"BudgetMaintenance\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate \'Budget Maintenance\' %]</a>\r\n                </dd>\r\n                <dd");

WriteLiteral(" id=\"tst_budgetManagement_reviewTab\"");

WriteLiteral(" data-braretia-tab=\"BudgetReview\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" href=\"javascript:;\"");

WriteLiteral(">[% translate \'Budget Review\' %]</a>\r\n                </dd>\r\n            </dl>\r\n        </div>\r\n        <div data-braretia-tab-body");

WriteLiteral(" id=\"BudgetSetupContainer\"");

WriteLiteral(">\r\n\r\n            <section");

WriteLiteral(" class=\"budget-enforcement-level\"");

WriteLiteral(">\r\n                <form>\r\n                    <h3>[% translate \'Budget Enforcement Level\' %]</h3>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <p");

WriteLiteral(" class=\"msg-enforcement\"");

WriteLiteral(">\r\n                                [% siteMessage \'Budget_EnforcementLevelInstructions\' %]\r\n                            </p>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <fieldset");

WriteLiteral(" class=\"enforcement-level-set\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-1 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" class=\"tst_budgetView_budgetEnforcementLevel\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"BudgetEnforcementLevel\"");

WriteLiteral(" ng-model=\"vm.billTo.budgetEnforcementLevel\"");

WriteLiteral(" value=\"[[Model.NoneBudgetEnforcementLevel]]\"");

WriteLiteral(" id=\"level_0\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-11 columns\"");

WriteLiteral(">\r\n                                        <label");

WriteLiteral(" for=\"level_0\"");

WriteLiteral(">[% translate \'No Enforcement\' %]</label>\r\n                                    </div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-1 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" class=\"tst_budgetView_budgetEnforcementLevel\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"BudgetEnforcementLevel\"");

WriteLiteral(" ng-model=\"vm.billTo.budgetEnforcementLevel\"");

WriteLiteral(" value=\"[[Model.ShipToBudgetEnforcementLevel]]\"");

WriteLiteral(" id=\"level_1\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-11 columns\"");

WriteLiteral(">\r\n                                        <label");

WriteLiteral(" for=\"level_1\"");

WriteLiteral(">[% translate \'Customer ship to level\' %]</label>\r\n                                    </div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-1 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" class=\"tst_budgetView_budgetEnforcementLevel\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"BudgetEnforcementLevel\"");

WriteLiteral(" ng-model=\"vm.billTo.budgetEnforcementLevel\"");

WriteLiteral(" value=\"[[Model.CustomerBudgetEnforcementLevel]]\"");

WriteLiteral(" id=\"level_2\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-11 columns\"");

WriteLiteral(">\r\n                                        <label");

WriteLiteral(" for=\"level_2\"");

WriteLiteral(">[% translate \'Customer level\' %]</label>\r\n                                    </div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" ng-show=\"vm.budgetsFromOnlineOnly\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"small-1 columns\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" class=\"tst_budgetView_budgetEnforcementLevel\"");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"BudgetEnforcementLevel\"");

WriteLiteral(" ng-model=\"vm.billTo.budgetEnforcementLevel\"");

WriteLiteral(" value=\"[[Model.UserBudgetEnforcementLevel]]\"");

WriteLiteral(" id=\"level_3\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                    <div");

WriteLiteral(" class=\"small-11 columns\"");

WriteLiteral(">\r\n                                        <label");

WriteLiteral(" for=\"level_3\"");

WriteLiteral(">[% translate \'User level\' %]</label>\r\n                                    </div>\r\n                                </div>\r\n                            </fieldset>\r\n                            <button");

WriteLiteral(" id=\"tst_budgetView_enforcementLevel_save\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" ng-click=\"vm.updateBudgetEnforcementLevel()\"");

WriteLiteral(" class=\"btn secondary btn-save\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                        </div>\r\n                    </div>\r\n                </form>\r\n            </section>\r\n\r\n            <section");

WriteLiteral(" class=\" budget-periods-setup\"");

WriteLiteral(">\r\n                <h3>[% translate \'Budget Periods Setup\' %]</h3>\r\n                <form>\r\n                    <div");

WriteLiteral(" class=\"row budget-year\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-12 columns \"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"row budget-year budget-year-top-filter\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"small-12 columns budget-year-lbl budget-year-lbl-1\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" for=\"budget-year\"");

WriteLiteral(">[% translate \'Budget Year\' %]:</label>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"small-12 columns budget-year-ops budget-year-ops-1\"");

WriteLiteral(">\r\n                                    <select");

WriteLiteral(" id=\"budgetYearSelect\"");

WriteLiteral(" ng-model=\"vm.calendar.fiscalYear\"");

WriteLiteral(" ng-change=\"vm.getBudgetCalendar()\"");

WriteLiteral(" ng-options=\"year for year in vm.budgetYears\"");

WriteLiteral("></select>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"small-12 columns budget-year-lbl budget-year-lbl-2\"");

WriteLiteral(">\r\n                                    <label");

WriteLiteral(" for=\"budget-year\"");

WriteLiteral(">[% translate \'Budget Year End\' %]:</label>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"small-12 columns budget-year-ops budget-year-ops-2\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"date-picker-calendar\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"icon-calendar\"");

WriteLiteral("></i>\r\n                                        <input");

WriteLiteral(" class=\"datepicker txt\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"FiscalYearEndDate\"");

WriteLiteral(" name=\"FiscalYearEndDate\"");

WriteLiteral(" value=\"{{vm.calendar.fiscalYearEndDate | date:\'M/d/yyyy\' }}\"");

WriteLiteral(" ng-class=\"{\'input-validation-error\': vm.errorPeriods.indexOf(period)>-1}\"");

WriteLiteral(" />\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"row budget-year\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"small-12 columns budget-year-action\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" id=\"tst_budgetView_budgetPeriods_assignCalendarMonths\"");

WriteLiteral(" class=\"btn secondary btn-assign-calendar-months\"");

WriteLiteral(" ng-click=\"vm.assignCalendarMonths()\"");

WriteLiteral(" ng-disabled=\"vm.calendar && vm.calendar.fiscalYearEndDate\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">[% translate \'Assign Calendar Months\' %]</button>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-4 columns right tbl-shoulder-msg\"");

WriteLiteral(">\r\n                            <em>* [% translate \'No decimals\' %]</em>\r\n                        </div>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"info-tbl budget-period-tbl\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(">[% translate \'Period\' %]</th>\r\n                                <th");

WriteLiteral(" class=\"col-startdate\"");

WriteLiteral(">[% translate \'Start Date\' %]</th>\r\n                                <th");

WriteLiteral(" class=\"col-enddate\"");

WriteLiteral(">[% translate \'End Date\' %]</th>\r\n                                <th");

WriteLiteral(" class=\"col-remdate\"");

WriteLiteral("></th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody");

WriteLiteral(" id=\"BudgetPeriodCalendar\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" ng-repeat=\"period in vm.calendar.budgetPeriods\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(" ng-bind=\"$index+1\"");

WriteLiteral("></td>\r\n                                <td");

WriteLiteral(" class=\"col-startdate\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"date-picker-calendar\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"icon-calendar\"");

WriteLiteral("></i>\r\n                                        <input");

WriteLiteral(" value=\"{{ vm.calendar.budgetPeriods[$index] | date:\'M/d/yyyy\' }}\"");

WriteLiteral("\r\n                                               id=\"tst_budgetView_budgetPeriods_startDate{{$index + 1}}\"");

WriteLiteral(" name=\"tst_budgetView_budgetPeriods_startDate{{$index + 1}}\"");

WriteLiteral("\r\n                                               data-mindate=\"{{ vm.getCalendarPeriodFromDate($index) | date:\'M/d/yyyy\' }}\"");

WriteLiteral("\r\n                                               data-maxdate=\"{{ vm.getCalendarPeriodToDate($index) | date:\'M/d/yyyy\' }}\"");

WriteLiteral("\r\n                                               type=\"text\"");

WriteLiteral(" class=\"datepicker txt startdate\"");

WriteLiteral(" ng-class=\"{ \'input-validation-error\': vm.errorPeriods.indexOf(period) > -1 }\"");

WriteLiteral("/>\r\n                                    </div>\r\n                                </td>\r\n                                <td");

WriteLiteral(" class=\"col-enddate\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" id=\"tst_budgetView_budgetPeriods_endDate{{$index + 1}}\"");

WriteLiteral(" value=\"{{vm.budgetEndPeriods[$index] | date:\'M/d/yyyy\' }}\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"txt enddate\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" />\r\n                                </td>\r\n                                <td");

WriteLiteral(" class=\"col-remdate\"");

WriteLiteral("><a");

WriteLiteral(" href=\"javascript: void(0);\"");

WriteLiteral(" ng-click=\"vm.removePeriod($index)\"");

WriteLiteral(" ng-hide=\"!period\"");

WriteLiteral(" class=\"btn tertiary btn-remove braretia-deleteBreak\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-x-1\"");

WriteLiteral("></i></a></td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <button");

WriteLiteral(" id=\"tst_budgetView_budgetPeriods_save\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" ng-click=\"vm.updateBudgetCalendar()\"");

WriteLiteral(" class=\"btn secondary btn-save\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                        </div>\r\n                    </div>\r\n                </form>\r\n            </section>\r\n\r\n            <section");

WriteLiteral(" class=\"cost-code-setup\"");

WriteLiteral(">\r\n                <h3>[% translate \'Cost Code Setup\' %]</h3>\r\n                <input");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" value=\"[% translate \'Active\' %]\"");

WriteLiteral(" />\r\n                <form>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <p");

WriteLiteral(" class=\"msg-enforcement\"");

WriteLiteral(">\r\n                                [% siteMessage \'Budget_CostCodeInstructions\' %]\r\n                            </p>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"medium-12 large-12 columns\"");

WriteLiteral(">\r\n                            <fieldset");

WriteLiteral(" class=\"set-cost-code\"");

WriteLiteral(">\r\n                                <legend>[% siteMessage \'Budget_CostCodeTitleInstructions\' %]</legend>\r\n                                <label>[% translate \'Cost Code Title\' %]:</label>\r\n                                <input");

WriteLiteral(" ng-model=\"vm.billTo.costCodeTitle\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                            </fieldset>\r\n                            <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n                            <table");

WriteLiteral(" class=\"info-tbl cost-code-tbl\"");

WriteLiteral(" id=\"BudgetSetup_CostCode\"");

WriteLiteral(">\r\n                                <thead>\r\n                                    <tr>\r\n                                        <th");

WriteLiteral(" class=\"col-costcode\"");

WriteLiteral(">[% translate \'Cost Code\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-description\"");

WriteLiteral(">[% translate \'Description\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-active\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" ng-click=\"vm.sortStatusColumn()\"");

WriteLiteral(" ng-class=\"vm.sortDirection > 0 ? \'sort-ascending\' : \'sort-descending\' \"");

WriteLiteral(" class=\"sort\"");

WriteLiteral(">[% translate \'Status\' %]</a>\r\n                                        </th>\r\n                                    </tr>\r\n                                </thead>\r\n                                <tbody>\r\n                                    <tr");

WriteLiteral(" class=\"tst_budgetView_costCodes\"");

WriteLiteral(" ng-class=\"{\'ordering\': customerCostCode.CostCode == \'\'}\"");

WriteLiteral(" ng-repeat=\"(i,customerCostCode) in vm.billTo.costCodes\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" class=\"col-costcode\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" class=\"tst_budgetView_costCodes_code\"");

WriteLiteral(" ng-model=\"customerCostCode.costCode\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"col-description\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" class=\"tst_budgetView_costCodes_description\"");

WriteLiteral(" ng-model=\"customerCostCode.description\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"col-active\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" class=\"tst_budgetView_costCodes_active\"");

WriteLiteral(" ng-model=\"customerCostCode.isActive\"");

WriteLiteral(" id=\"code_status_[{{i}}]\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" class=\"bm-cc-active\"");

WriteLiteral(" />\r\n                                            <label");

WriteLiteral(" for=\"code_status_[{{i}}]\"");

WriteLiteral(" class=\"bm-cc-active-label\"");

WriteLiteral(">[% translate \'Active\' %]</label>\r\n                                        </td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"add-cost-code medium-6 large-6 columns braretia-addPriceBreaks\"");

WriteLiteral(" ng-click=\"vm.addCostCode()\"");

WriteLiteral(" ng-hide=\"!vm.canAddCostCodeRow()\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" id=\"tst_budgetView_costCodes_add\"");

WriteLiteral(" class=\"braretia-addCostCode\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon-plus\"");

WriteLiteral("></i>[% translate \'Cost Code\' %]</a>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"medium-6 large-6 columns\"");

WriteLiteral(">\r\n                                    <button");

WriteLiteral(" id=\"tst_budgetView_costCodes_save\"");

WriteLiteral(" class=\"btn secondary btn-save \"");

WriteLiteral(" ng-click=\"vm.updateCostCodes()\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </form>\r\n            </section>\r\n\r\n        </div>\r\n        <div data-braretia-tab-body");

WriteLiteral(" id=\"BudgetMaintenanceContainer\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-12 columns\"");

WriteLiteral(">\r\n                    <braretia-budget-filter");

WriteLiteral(" user=\"vm.maintenanceUser\"");

WriteLiteral(" ship-to=\"vm.maintenanceShipTo\"");

WriteLiteral("\r\n                                       year=\"vm.maintenanceBudgetYear\"");

WriteLiteral(" view-budget=\"vm.maintenanceViewBudget()\"");

WriteLiteral("\r\n                                       accounts=\"vm.accounts\"");

WriteLiteral(" ship-to-list=\"vm.shipTos\"");

WriteLiteral(" budget-years=\"vm.budgetYears\"");

WriteLiteral(" enforcement-level=\"vm.enforcementLevel\"");

WriteLiteral("\r\n                                       switch-filter-input=\"vm.switchFilterInput(selectedValue, param, \'maintenance\')\"");

WriteLiteral(">\r\n                    </braretia-budget-filter>\r\n\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-12 columns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n                            <table");

WriteLiteral(" id=\"tst_budgetManagement_budgetPeriodTable\"");

WriteLiteral(" class=\"info-tbl budget-period-tbl\"");

WriteLiteral(">\r\n                                <thead>\r\n                                    <tr>\r\n                                        <th");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(">[% translate \'Period\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-enddate\"");

WriteLiteral(">[% translate \'End Date\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-budget\"");

WriteLiteral(" ng-bind-template=\"*[% translate \'Budget\' %] {{vm.billTo.customerCurrencySymbol}}\"");

WriteLiteral("></th>\r\n                                    </tr>\r\n                                </thead>\r\n                                <tbody>\r\n                                    <tr");

WriteLiteral(" ng-repeat=\"review in vm.maintenanceInfo.budgetLineCollection\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(" ng-bind=\"review.period\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-enddate\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"datepicker txt enddate\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral("\r\n                                                   value=\"{{ vm.getEndDate(vm.maintenanceInfo.budgetLineCollection[$index + 1]) | date:\'shortDate\' }}\"");

WriteLiteral(" />\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" class=\"col-budget\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"review.currentFiscalYearBudget\"");

WriteLiteral(" />\r\n                                        </td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n                            </div>\r\n                            <button");

WriteLiteral(" id=\"tst_budgetManagement_updateBudgets\"");

WriteLiteral(" ng-click=\"vm.updateBudgets()\"");

WriteLiteral(" ng-show=\"vm.maintenanceInfo.budgetLineCollection.length > 0\"");

WriteLiteral(" class=\"btn secondary btn-save\"");

WriteLiteral(">[% translate \'Save\' %]</button>\r\n                        </div>\r\n                    </div>\r\n\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div data-braretia-tab-body");

WriteLiteral(" id=\"BudgetReviewContainer\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-12 columns\"");

WriteLiteral(">\r\n                    <braretia-budget-filter");

WriteLiteral(" user=\"vm.reviewUser\"");

WriteLiteral(" ship-to=\"vm.reviewShipTo\"");

WriteLiteral("\r\n                                       year=\"vm.reviewBudgetYear\"");

WriteLiteral(" view-budget=\"vm.reviewViewBudget()\"");

WriteLiteral("\r\n                                       accounts=\"vm.accounts\"");

WriteLiteral(" ship-to-list=\"vm.shipTos\"");

WriteLiteral(" budget-years=\"vm.budgetYears\"");

WriteLiteral(" enforcement-level=\"vm.enforcementLevel\"");

WriteLiteral("\r\n                                       switch-filter-input=\"vm.switchFilterInput(selectedValue, param, \'review\')\"");

WriteLiteral(">\r\n                    </braretia-budget-filter>\r\n                    <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"small-12 columns\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"overflow-table none\"");

WriteLiteral(">\r\n                            <table");

WriteLiteral(" class=\"info-tbl budget-period-tbl\"");

WriteLiteral(">\r\n                                <thead>\r\n                                    <tr>\r\n                                        <th");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(">[% translate \'Period\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-startdate\"");

WriteLiteral(">[% translate \'Start Date\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-a\"");

WriteLiteral(">[% translate \'Budget\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-b\"");

WriteLiteral(">[% translate \'Current Fiscal Year\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-c\"");

WriteLiteral(">[% translate \'Variance\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-d\"");

WriteLiteral(">[% translate \'Last Fiscal Year\' %]</th>\r\n                                        <th");

WriteLiteral(" class=\"col-e\"");

WriteLiteral(">[% translate \'Variance\' %]</th>\r\n                                    </tr>\r\n                                </thead>\r\n                                <tbody>\r\n                                    <tr");

WriteLiteral(" ng-repeat=\"row in vm.reviewInfo.budgetLineCollection\"");

WriteLiteral(">\r\n                                        <td");

WriteLiteral(" class=\"col-period\"");

WriteLiteral(">{{row.period}}</td>\r\n                                        <td");

WriteLiteral(" class=\"col-startdate\"");

WriteLiteral(">{{row.startDate | date: \'shortDate\'}}</td>\r\n                                        <td");

WriteLiteral(" class=\"col-a\"");

WriteLiteral(" ng-bind=\"row.currentFiscalYearBudgetDisplay\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-b\"");

WriteLiteral(" ng-bind=\"row.currentFiscalYearActualDisplay\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-c\"");

WriteLiteral(" ng-bind=\"row.currentFiscalYearVarianceDisplay\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-d\"");

WriteLiteral(" ng-bind=\"row.lastFiscalYearActualDisplay\"");

WriteLiteral("></td>\r\n                                        <td");

WriteLiteral(" class=\"col-e\"");

WriteLiteral(" ng-bind=\"row.lastFiscalYearVarianceDisplay\"");

WriteLiteral("></td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n                        </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n\r\n        <braretia-popup-template");

WriteLiteral(" title=\"[% translate \'Budgets Updated\' %]\"");

WriteLiteral(" container-id=\"budgets-saved-popup\"");

WriteLiteral(">\r\n            [[Model.ChangesSavedMesage]]\r\n        </braretia-popup-template>\r\n    </div>\r" +
"\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"budgetPage_budgetFilter\"");

WriteLiteral(">\r\n    <div class=\"row\">\r\n        <div class=\"small-12 columns enforcement-level-d" +
"isplay\">\r\n            <span class=\"enf-display-lbl\">[% siteMessage \'Budget_CurrentEnf" +
"orcementLevel\' %]:</span>\r\n            <span class=\"enf-display-val\" ng-if=\"enforcement" +
"Level == \'[[Model.NoneBudgetEnforcementLevel]]\'\">[% translate \'No Enforcement\' %]</sp" +
"an>\r\n            <span class=\"enf-display-val\" ng-if=\"enforcementLevel == \'[[Model.Shi" +
"pToBudgetEnforcementLevel]]\'\">[% translate \'Customer ship to level\' %]</span>\r\n       " +
"     <span class=\"enf-display-val\" ng-if=\"enforcementLevel == \'[[Model.CustomerBudgetEn" +
"forcementLevel]]\'\">[% translate \'Customer level\' %]</span>\r\n            <span class=\"en" +
"f-display-val\" ng-if=\"enforcementLevel == \'[[Model.UserBudgetEnforcementLevel]]\'\">[% tr" +
"anslate \'User level\' %]</span>\r\n        </div>\r\n        <div class=\"small-12 columns" +
"\">\r\n            <p class=\"msg-enforcement\">\r\n                [% siteMessage \'Budget_CreateB" +
"udgetForLevel\' %]\r\n            </p>\r\n        </div>\r\n        <div class=\"small-12 columns\"" +
">\r\n            <fieldset class=\"budget-search-fields\">\r\n                <div class=\"row bu" +
"dget-search\">\r\n                    <div class=\"small-12 columns budget-selections\">\r\n      " +
"                  <div>\r\n                            <label>[% translate \'Select User\' %" +
"]</label>\r\n                            <select id=\"tst_budgetManagement_userSelector\" ng-mo" +
"del=\"user.id\" ng-change=\"switchFilterInput({ selectedValue:user, param:\'user\' })\" class=" +
"\"user-selector\">\r\n                                <option value=\"\">[% translate \'Select Us" +
"er\' %]</option>\r\n                                <option ng-repeat=\"account in accounts | or" +
"derBy:\'userName\'\" value=\"{{account.id}}\" ng-bind=\"account.userName\"></option>\r\n               " +
"             </select>\r\n                        </div>\r\n                        <div class=" +
"\"select-step\">\r\n                            <span>[% translate \'Or\' %]</span>\r\n              " +
"              <label>[% translate \'Select Ship To Address\' %]</label>\r\n                   " +
"         <select id=\"tst_budgetManagement_shiptoSelector\" ng-model=\"shipTo.id\" ng-change=\"swit" +
"chFilterInput({ selectedValue:shipTo, param:\'shipTo\' })\" class=\"shipto-selector\">\r\n        " +
"                        <option value=\"\">[% translate \'Select Ship To\' %]</option>\r\n        " +
"                        <option ng-repeat=\"shipTo in shipToList | filter:{customerSequence:" +
" \'!-1\'}\" value=\"{{shipTo.id}}\" ng-bind=\"shipTo.label\"></option>\r\n                            </se" +
"lect>\r\n                        </div>\r\n                    </div>\r\n                    <div " +
"class=\"small-12 columns budget-year\">\r\n                        <div class=\"row\">\r\n              " +
"              <div class=\"small-12 columns budget-year-lbl\">\r\n                                <" +
"label for=\"budget-year\">[% translate \'Budget Year\' %]:</label>\r\n                          " +
"  </div>\r\n                            <div class=\"small-12 columns budget-year-ops\">\r\n            " +
"                    <select ng-model=\"year\" class=\"budget-year-selection\" ng-options=\"value" +
" for value in budgetYears\"></select>\r\n                            </div>\r\n                    " +
"        <div class=\"small-12 columns budget-year-action\">\r\n                                <bu" +
"tton id=\"tst_budgetManagement_viewBudget\" ng-click=\"viewBudget()\" class=\"btn secondary btn-vi" +
"ew-budget\">[% translate \'View Budget\' %]</button>\r\n                            </div>\r\n      " +
"                  </div>\r\n                    </div>\r\n                </div>\r\n            </fie" +
"ldset>\r\n        </div>\r\n    </div>\r\n</script>");

		}
	}
}
#pragma warning restore 1591
