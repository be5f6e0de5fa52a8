#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/SystemSettings.cshtml")]
    public class _Areas_Admin_Views_Data_SystemSettings_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntityViewModel>
    {
        public System.Web.WebPages.HelperResult UnsavedChangesModal(string id, string saveMethod, string discardMethod)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {


WriteLiteralTo(__razor_helper_writer, "<div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal--medium\"");

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 26382), Tuple.Create("\"", 26390)
, Tuple.Create(Tuple.Create("", 26387), Tuple.Create<System.Object, System.Int32>(id
, 26387), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("You have unsaved changes."));

WriteLiteralTo(__razor_helper_writer, "</h4>\r\n    </div>\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary float-left\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Cancel"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n        <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 26652), Tuple.Create("\"", 26692)
, Tuple.Create(Tuple.Create("", 26663), Tuple.Create("entityDetailsCtrl.", 26663), true)
, Tuple.Create(Tuple.Create("", 26681), Tuple.Create<System.Object, System.Int32>(saveMethod
, 26681), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Save Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n        <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 26754), Tuple.Create("\"", 26797)
, Tuple.Create(Tuple.Create("", 26765), Tuple.Create("entityDetailsCtrl.", 26765), true)
, Tuple.Create(Tuple.Create("", 26783), Tuple.Create<System.Object, System.Int32>(discardMethod
, 26783), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Discard Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n    </div>\r\n</div>\r\n");


            });

        }

        public System.Web.WebPages.HelperResult RestoreDefaultSettingsModal(string id, string restoreMethod)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {


WriteLiteralTo(__razor_helper_writer, "<div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal--medium\"");

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 26990), Tuple.Create("\"", 26998)
, Tuple.Create(Tuple.Create("", 26995), Tuple.Create<System.Object, System.Int32>(id
, 26995), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Restore default settings"));

WriteLiteralTo(__razor_helper_writer, "</h4>\r\n    </div>\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-content\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        {{\'");

WriteTo(__razor_helper_writer, TS.Invoke("Are you sure you want to restore default settings for {0} ?"));

WriteLiteralTo(__razor_helper_writer, "\'|stringformatfilter: entityDetailsCtrl.primaryGroupForRestore.label}}\r\n    </div>\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Cancel"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n        <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 27442), Tuple.Create("\"", 27485)
, Tuple.Create(Tuple.Create("", 27453), Tuple.Create("entityDetailsCtrl.", 27453), true)
, Tuple.Create(Tuple.Create("", 27471), Tuple.Create<System.Object, System.Int32>(restoreMethod
, 27471), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Restore"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n    </div>\r\n</div>\r\n");


            });

        }

        public System.Web.WebPages.HelperResult TestOutput(string id)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {


WriteLiteralTo(__razor_helper_writer, "<div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal--medium\"");

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 27621), Tuple.Create("\"", 27629)
, Tuple.Create(Tuple.Create("", 27626), Tuple.Create<System.Object, System.Int32>(id
, 27626), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Test Output"));

WriteLiteralTo(__razor_helper_writer, "</h4>\r\n    </div>\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-content\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        {{entityDetailsCtrl.testOutput}}\r\n    </div>\r\n    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Close"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n    </div>\r\n</div>\r\n");


            });

        }

        public override void Execute()
        {

 string toggleNonSelected = TS.Invoke("Select Category");
 string toggleOn = TS.Invoke("Yes");
 string toggleOff = TS.Invoke("No");


WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"tst_systemSettingsEditPage\"");

WriteLiteral(" class=\"grid-block vertical system-settings\"");

WriteLiteral(" ng-controller=\"SystemSettingsController as entityDetailsCtrl\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.websites.length > 1\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n            <span>");

Write(TS.Invoke("Select a website to make site specific changes or select global to make changes that impact all sites."));

WriteLiteral("</span>\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">");

Write(TS.Invoke("Settings"));

WriteLiteral("</span>\r\n        </h1>\r\n        <div");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" id=\"tst_systemSettings_autoComplete\"");

WriteLiteral(" class=\"search-settings inline-label\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"form-label search-button\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.doSearch()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-magnifying-glass\"");

WriteLiteral("></i></span>\r\n                <span");

WriteLiteral(" id=\"tst_systemSettings_autoComplete_clear\"");

WriteLiteral(" class=\"form-label remove-search\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.clearSearch()\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.searchValue\"");

WriteLiteral("></i>\r\n                </span>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"search-settings-value\"");

WriteLiteral(" ng-model=\"entityDetailsCtrl.searchValue\"");

WriteLiteral(" kendo-auto-complete");

WriteLiteral(" k-options=\"entityDetailsCtrl.customOptions\"\r\n                       ng-keydown=\"entityDetailsCtrl.pressSearch($event)\"");

WriteLiteral(" />\r\n            </span>\r\n        </div>\r\n    </div>\r\n    <div isa-finger-tabs");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"grid-block vertical flex-none finger-tabs__tabs\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"website-selector\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.websites.length > 1\"");

WriteLiteral(">\r\n                <strong>\r\n");

WriteLiteral("                    ");

Write(TS.Invoke("Configuring"));

WriteLiteral(":\r\n                </strong>\r\n                <select");

WriteLiteral(" id=\"tst_systemSettings_websiteSelector\"");

WriteLiteral(" class=\"large\"");

WriteLiteral(" ng-model=\"entityDetailsCtrl.websiteId\"");

WriteLiteral(" ng-change=\"entityDetailsCtrl.onWebsiteChanged(\'{{entityDetailsCtrl.websiteId}}\')\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">");

Write(TS.Invoke("Global Defaults"));

WriteLiteral("</option>\r\n                    <option");

WriteLiteral(" ng-repeat=\"website in entityDetailsCtrl.websites\"");

WriteLiteral(" ng-bind=\"entityDetailsCtrl.getWebsiteLabel(website)\"");

WriteLiteral(" value=\"{{website.id}}\"");

WriteLiteral("></option>\r\n                </select>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"fingerTabs_default\"");

WriteLiteral(" isa-finger-tab");

WriteLiteral(" class=\"finger-tabs__tab flex-none\"");

WriteLiteral(" instructions=\"\"");

WriteLiteral(" ng-show=\"false\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" ng-repeat=\"(primaryGroupIndex, primaryGroup) in entityDetailsCtrl.primaryGroups\"");

WriteLiteral("\r\n                 id=\"{{\'fingerTabs_\' + primaryGroupIndex}}\"");

WriteLiteral(" title=\"\"");

WriteLiteral(" isa-finger-tab");

WriteLiteral(" class=\"tst_changeTab{{primaryGroup.name}} finger-tabs__tab flex-none\"");

WriteLiteral(" instructions=\"\"");

WriteLiteral("\r\n                 ng-click=\"entityDetailsCtrl.changeActiveTab($event, \'fingerTabs_\' + primaryGroupIndex, primaryGroup.label || primaryGroup.name)\"");

WriteLiteral(">\r\n                {{primaryGroup.label || primaryGroup.name}}\r\n                <span");

WriteLiteral(" class=\"matches-counter\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.itemsPerGroup[primaryGroup.name]\"");

WriteLiteral(">{{entityDetailsCtrl.itemsPerGroup[primaryGroup.name]}}</span>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" id=\"tst_tabContentDashboard\"");

WriteLiteral(" isa-finger-tab-content");

WriteLiteral(" class=\"vertical grid-block finger-tab-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"vertical grid-block form-content\"");

WriteLiteral(" ng-if=\"isTabActive === undefined || isTabActive\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"grid-block wrap\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(" ng-repeat=\"(primaryGroupIndex, primaryGroup) in entityDetailsCtrl.primaryGroups\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink dashboard-quicklink__link\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.navigateToTab(\'fingerTabs_\' + primaryGroupIndex, primaryGroup.label || primaryGroup.name)\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                                        <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">{{primaryGroup.label || primaryGroup.name}}</h2>\r\n                                        <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">{{primaryGroup.shortDescription}}</p>\r\n                                    </div>\r\n                                </div>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(" id=\"tst_tabContent{{primaryGroup.name}}\"");

WriteLiteral("\r\n                 ng-repeat=\"(primaryGroupIndex, primaryGroup) in entityDetailsCtrl.primaryGroups\"");

WriteLiteral("\r\n                 isa-finger-tab-content");

WriteLiteral(" class=\"vertical grid-block finger-tab-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n                    <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">{{primaryGroup.label || primaryGroup.name}}</h1>\r\n                    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup-{{::primaryGroup.name}}\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-solid fa-ellipsis\"");

WriteLiteral("></i>\r\n                        </a>\r\n                        <isa-popup");

WriteLiteral(" id=\"moreOptionsPopup-{{::primaryGroup.name}}\"");

WriteLiteral(" target-offset=\"10px -1px\"");

WriteLiteral(" close-on-click=\"true\"");

WriteLiteral(">\r\n                            <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.showRestoreModal(primaryGroup)\"");

WriteLiteral(">\r\n                                        {{\'");

Write(TS.Invoke("Restore {0} defaults"));

WriteLiteral("\'|stringformatfilter: primaryGroup.label}}\r\n                                    </a>\r\n                                </li>\r\n                            </ul>\r\n                        </isa-popup>\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"tst_entityHeadingTitleBar_backButton\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.backToDashboard();\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Back"));

WriteLiteral("</a>\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"tst_{{primaryGroup.name}}_cancelButton\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.clear();\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.hasChangedSettings\"");

WriteLiteral(">");

Write(TS.Invoke("Cancel"));

WriteLiteral("</a>\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"tst_{{primaryGroup.name}}_saveEntity\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.save();\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.hasChangedSettings\"");

WriteLiteral(">");

Write(TS.Invoke("Save"));

WriteLiteral("</a>\r\n                    </span>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"vertical grid-block form-content\"");

WriteLiteral(" ng-if=\"isTabActive === undefined || isTabActive\"");

WriteLiteral(">\r\n                    <form");

WriteLiteral(" name=\"entityDetailsCtrl.form\"");

WriteLiteral(" autocomplete=\"off\"");

WriteLiteral(">\r\n                        <p");

WriteLiteral(" ng-if=\"primaryGroup.description\"");

WriteLiteral(" ng-bind=\"primaryGroup.description\"");

WriteLiteral("></p>\r\n                        <div");

WriteLiteral(" ng-repeat=\"settingGroup in entityDetailsCtrl.settingGroups | filter: { primaryGroupName: primaryGroup.name }\"");

WriteLiteral("\r\n                             ng-show=\"(!settingGroup.dependency || !entityDetailsCtrl.getDependencies(settingGroup)) && entityDetailsCtrl.hasVisibleSettings(settingGroup)\"");

WriteLiteral(">\r\n                            <fieldset");

WriteLiteral(" class=\"form-section flex-none\"");

WriteLiteral(">\r\n                                <legend");

WriteLiteral(" class=\"form-section__legend\"");

WriteLiteral(">\r\n                                    <span");

WriteLiteral(" ng-bind=\"settingGroup.label || settingGroup.name\"");

WriteLiteral(" ng-class=\"{ \'search-highlight\': entityDetailsCtrl.highlightGroup(settingGroup.name) }\"");

WriteLiteral("></span>\r\n                                    <span");

WriteLiteral(" ng-if=\"settingGroup.hasTestButton\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.test(settingGroup.name)\"");

WriteLiteral(" ng-class=\"[\'button\', \'testButton\', {\'disabled\': entityDetailsCtrl.hasChangedSettings}]\"");

WriteLiteral(">{{::settingGroup.testButtonLabel}}</span>\r\n                                </legend>\r\n                                <p");

WriteLiteral(" ng-if=\"settingGroup.description\"");

WriteLiteral(" ng-bind=\"settingGroup.description\"");

WriteLiteral("></p>\r\n                                <div");

WriteLiteral(" ng-repeat=\"setting in settingGroup.settings | filter: { isHidden: false }\"");

WriteLiteral(" ng-show=\"(!setting.dependency || !entityDetailsCtrl.getDependencies(setting)) && entityDetailsCtrl.isSettingVisible(setting)\"");

WriteLiteral(" ng-class=\"setting.dependantClass\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"medium-4 grid-block\"");

WriteLiteral(">\r\n                                            <label");

WriteLiteral(" id=\"{{settingGroup.name}}_{{setting.name}}_label\"");

WriteLiteral(" ng-class=\"{ \'search-highlight\': entityDetailsCtrl.highlightMatch(settingGroup.name, setting.name) }\"");

WriteLiteral(">\r\n                                                <span>{{setting.displayName || setting.name}}</span>\r\n                                            </label>\r\n                                            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-if=\"!!setting.description\"");

WriteLiteral(" class=\"button button-icon help\"");

WriteLiteral("\r\n                                               isa-tool-tip");

WriteLiteral(" content=\"{{::entityDetailsCtrl.getSettingTooltip(setting)}}\"");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                                <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                                            </a>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"medium-6 grid-block vertical form-control__control-padding\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"grid-block noscroll form-control-content\"");

WriteLiteral(">\r\n                                                <!-- Toggle -->\r\n                                                <div");

WriteLiteral(" class=\"flip-switch\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 9536), Tuple.Create("\"", 9613)
, Tuple.Create(Tuple.Create("", 9544), Tuple.Create("setting.controlType", 9544), true)
, Tuple.Create(Tuple.Create(" ", 9563), Tuple.Create("===", 9564), true)
, Tuple.Create(Tuple.Create(" ", 9567), Tuple.Create("\'", 9568), true)
, Tuple.Create(Tuple.Create("", 9569), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Boolean), 9569), false)
, Tuple.Create(Tuple.Create("", 9612), Tuple.Create("\'", 9612), true)
);

WriteLiteral(" id=\"tst_{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(">\r\n                                                    <input string-to-boolean");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" id=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral("\r\n                                                           ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting) || !entityDetailsCtrl.isSettingLicensed(setting)\"");

WriteLiteral(" />\r\n                                                    <label");

WriteLiteral(" for=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(">\r\n                                                        <div");

WriteLiteral(" class=\"switch-inner\"");

WriteLiteral(">\r\n                                                            <span");

WriteLiteral(" class=\"switch-on\"");

WriteLiteral(">{{setting.toggleValues && setting.toggleValues.length > 0 ? setting.toggleValues[0] : \'");

Write(toggleOn);

WriteLiteral("\'}} <i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i></span>\r\n                                                            <span");

WriteLiteral(" class=\"switch-off\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i> {{setting.toggleValues && setting.toggleValues.length > 0 ? setting.toggleValues[1] : \'");

Write(toggleOff);

WriteLiteral("\'}}</span>\r\n                                                        </div>\r\n                                                    </label>\r\n                                                </div>\r\n\r\n                                                <!-- Entity drop down-->\r\n                                                <isa-dropdown");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 11032), Tuple.Create("\"", 11117)
, Tuple.Create(Tuple.Create("", 11040), Tuple.Create("setting.controlType", 11040), true)
, Tuple.Create(Tuple.Create(" ", 11059), Tuple.Create("===", 11060), true)
, Tuple.Create(Tuple.Create(" ", 11063), Tuple.Create("\'", 11064), true)
, Tuple.Create(Tuple.Create("", 11065), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Entity), 11065), false)
, Tuple.Create(Tuple.Create("", 11116), Tuple.Create("\'", 11116), true)
);

WriteLiteral("\r\n                                                              is-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral("\r\n                                                              on-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral("\r\n                                                              angular-controller=\"LookupDropdownController\"");

WriteLiteral("\r\n                                                              class=\"lookup-dropdown medium-10\"");

WriteLiteral("\r\n                                                              selected-value=\"setting.value\"");

WriteLiteral("\r\n                                                              pluralized-entity-name=\"{{setting.pluralizedEntityName}}\"");

WriteLiteral("\r\n                                                              ng-model=\"setting.value\"");

WriteLiteral("\r\n                                                              model=\"setting\"");

WriteLiteral("\r\n                                                              sort-list=\"\"");

WriteLiteral("></isa-dropdown>\r\n\r\n                                                <!-- Category selector -->\r\n                                                <isa-category-lookup");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 12199), Tuple.Create("\"", 12286)
, Tuple.Create(Tuple.Create("", 12207), Tuple.Create("setting.controlType", 12207), true)
, Tuple.Create(Tuple.Create(" ", 12226), Tuple.Create("===", 12227), true)
, Tuple.Create(Tuple.Create(" ", 12230), Tuple.Create("\'", 12231), true)
, Tuple.Create(Tuple.Create("", 12232), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Category), 12232), false)
, Tuple.Create(Tuple.Create("", 12285), Tuple.Create("\'", 12285), true)
);

WriteLiteral("\r\n                                                                     on-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral("\r\n                                                                     entity-id=\"setting.value\"");

WriteLiteral("\r\n                                                                     allow-website-select=\"false\"");

WriteLiteral("\r\n                                                                     website-id=\"entityDetailsCtrl.websiteId\"");

WriteLiteral("\r\n                                                                     is-read-only=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral("\r\n                                                                     custom-display=\"customDisplayCategoryWithParents({shortDescription})\"");

WriteAttribute("select-category-text", Tuple.Create("\r\n                                                                     select-category-text=\"", 13001), Tuple.Create("\"", 13113)
, Tuple.Create(Tuple.Create("", 13094), Tuple.Create<System.Object, System.Int32>(toggleNonSelected
, 13094), false)
);

WriteLiteral("\r\n                                                                     ></isa-category-lookup>\r\n\r\n                                                <!-- Multiple value selector -->\r\n                                                <isa-multiple-value-selector");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 13370), Tuple.Create("\"", 13462)
, Tuple.Create(Tuple.Create("", 13378), Tuple.Create("setting.controlType", 13378), true)
, Tuple.Create(Tuple.Create(" ", 13397), Tuple.Create("===", 13398), true)
, Tuple.Create(Tuple.Create(" ", 13401), Tuple.Create("\'", 13402), true)
, Tuple.Create(Tuple.Create("", 13403), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Selector), 13403), false)
, Tuple.Create(Tuple.Create("", 13461), Tuple.Create("\'", 13461), true)
);

WriteLiteral("\r\n                                                                             name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("\r\n                                                                             label=\"{{setting.displayName || setting.name}}\"");

WriteLiteral("\r\n                                                                             ng-model=\"setting.value\"");

WriteLiteral("\r\n                                                                             on-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral("\r\n                                                                             possible-values=\"setting.possibleValues\"");

WriteLiteral("\r\n                                                                             value-separator=\"{{setting.valueSeparator}}\"");

WriteLiteral("\r\n                                                                             is-read-only=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral("></isa-multiple-value-selector>\r\n\r\n                                                <!-- Textbox -->\r\n                                                <input");

WriteLiteral(" id=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("\r\n                                                       ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 14664), Tuple.Create("\"", 14739)
, Tuple.Create(Tuple.Create("", 14672), Tuple.Create("setting.controlType", 14672), true)
, Tuple.Create(Tuple.Create(" ", 14691), Tuple.Create("===", 14692), true)
, Tuple.Create(Tuple.Create(" ", 14695), Tuple.Create("\'", 14696), true)
, Tuple.Create(Tuple.Create("", 14697), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Text), 14697), false)
, Tuple.Create(Tuple.Create("", 14738), Tuple.Create("\'", 14738), true)
);

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("\r\n                                                       class=\"medium-10\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-pattern=\"setting.regexValidation\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" ng-trim=\"{{!setting.preventTrimValue}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Encoded textbox -->\r\n                                                <input");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 15236), Tuple.Create("\"", 15318)
, Tuple.Create(Tuple.Create("", 15244), Tuple.Create("setting.controlType", 15244), true)
, Tuple.Create(Tuple.Create(" ", 15263), Tuple.Create("===", 15264), true)
, Tuple.Create(Tuple.Create(" ", 15267), Tuple.Create("\'", 15268), true)
, Tuple.Create(Tuple.Create("", 15269), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.EncodedText), 15269), false)
, Tuple.Create(Tuple.Create("", 15317), Tuple.Create("\'", 15317), true)
);

WriteLiteral("\r\n                                                       class=\"medium-10\"");

WriteLiteral(" type=\"password\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" autocomplete=\"new-password\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Email -->\r\n                                                <input");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 15714), Tuple.Create("\"", 15790)
, Tuple.Create(Tuple.Create("", 15722), Tuple.Create("setting.controlType", 15722), true)
, Tuple.Create(Tuple.Create(" ", 15741), Tuple.Create("===", 15742), true)
, Tuple.Create(Tuple.Create(" ", 15745), Tuple.Create("\'", 15746), true)
, Tuple.Create(Tuple.Create("", 15747), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Email), 15747), false)
, Tuple.Create(Tuple.Create("", 15789), Tuple.Create("\'", 15789), true)
);

WriteLiteral("\r\n                                                       class=\"medium-10\"");

WriteLiteral(" type=\"email\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Url -->\r\n                                                <input");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 16199), Tuple.Create("\"", 16273)
, Tuple.Create(Tuple.Create("", 16207), Tuple.Create("setting.controlType", 16207), true)
, Tuple.Create(Tuple.Create(" ", 16226), Tuple.Create("===", 16227), true)
, Tuple.Create(Tuple.Create(" ", 16230), Tuple.Create("\'", 16231), true)
, Tuple.Create(Tuple.Create("", 16232), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Url), 16232), false)
, Tuple.Create(Tuple.Create("", 16272), Tuple.Create("\'", 16272), true)
);

WriteLiteral("\r\n                                                       class=\"medium-10\"");

WriteLiteral(" type=\"url\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Dropdown -->\r\n                                                <select");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 16686), Tuple.Create("\"", 16765)
, Tuple.Create(Tuple.Create("", 16694), Tuple.Create("setting.controlType", 16694), true)
, Tuple.Create(Tuple.Create(" ", 16713), Tuple.Create("===", 16714), true)
, Tuple.Create(Tuple.Create(" ", 16717), Tuple.Create("\'", 16718), true)
, Tuple.Create(Tuple.Create("", 16719), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Dropdown), 16719), false)
, Tuple.Create(Tuple.Create("", 16764), Tuple.Create("\'", 16764), true)
);

WriteLiteral("\r\n                                                        class=\"medium-10\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" id=\"tst_{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(">\r\n                                                    <option");

WriteLiteral(" ng-repeat=\"possibleValue in setting.possibleValues\"");

WriteLiteral(" ng-bind=\"possibleValue.name\"");

WriteLiteral(" value=\"{{possibleValue.value}}\"");

WriteLiteral("></option>\r\n                                                </select>\r\n\r\n                                                <!-- Number -->\r\n                                                <input");

WriteLiteral(" id=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("\r\n                                                       ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 17508), Tuple.Create("\"", 17586)
, Tuple.Create(Tuple.Create("", 17516), Tuple.Create("setting.controlType", 17516), true)
, Tuple.Create(Tuple.Create(" ", 17535), Tuple.Create("===", 17536), true)
, Tuple.Create(Tuple.Create(" ", 17539), Tuple.Create("\'", 17540), true)
, Tuple.Create(Tuple.Create("", 17541), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Number), 17541), false)
, Tuple.Create(Tuple.Create("", 17585), Tuple.Create("\'", 17585), true)
);

WriteLiteral(" class=\"small\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral("\r\n                                                       ng-pattern=\"/^(-)?[0-9]+$/\"");

WriteLiteral(" step=\"1\"");

WriteLiteral(" required");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" min=\"{{setting.minValue}}\"");

WriteLiteral(" max=\"{{setting.maxValue}}\"");

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Decimal -->\r\n                                                <input");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 18096), Tuple.Create("\"", 18174)
, Tuple.Create(Tuple.Create("", 18104), Tuple.Create("setting.controlType", 18104), true)
, Tuple.Create(Tuple.Create(" ", 18123), Tuple.Create("===", 18124), true)
, Tuple.Create(Tuple.Create(" ", 18127), Tuple.Create("\'", 18128), true)
, Tuple.Create(Tuple.Create("", 18129), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Decimal), 18129), false)
, Tuple.Create(Tuple.Create("", 18173), Tuple.Create("\'", 18173), true)
);

WriteLiteral(" class=\"small\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral("\r\n                                                       ng-pattern=\"/^(-)?[0-9]+(\\.[0-9]{1,2})?$/\"");

WriteLiteral(" step=\"0.01\"");

WriteLiteral(" required");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" min=\"{{setting.minValue}}\"");

WriteLiteral(" max=\"{{setting.maxValue}}\"");

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Double -->\r\n                                                <input");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 18701), Tuple.Create("\"", 18778)
, Tuple.Create(Tuple.Create("", 18709), Tuple.Create("setting.controlType", 18709), true)
, Tuple.Create(Tuple.Create(" ", 18728), Tuple.Create("===", 18729), true)
, Tuple.Create(Tuple.Create(" ", 18732), Tuple.Create("\'", 18733), true)
, Tuple.Create(Tuple.Create("", 18734), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.Double), 18734), false)
, Tuple.Create(Tuple.Create("", 18777), Tuple.Create("\'", 18777), true)
);

WriteLiteral(" class=\"small\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral("\r\n                                                       ng-pattern=\"/^(-)?[0-9]+(\\.[0-9]{1,7})?$/\"");

WriteLiteral(" step=\"0.0000001\"");

WriteLiteral(" required");

WriteLiteral(" ng-disabled=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" min=\"{{setting.minValue}}\"");

WriteLiteral(" max=\"{{setting.maxValue}}\"");

WriteLiteral(" name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral(" />\r\n\r\n                                                <!-- Multiple values -->\r\n                                                <isa-multiple-value-editor");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 19272), Tuple.Create("\"", 19404)
, Tuple.Create(Tuple.Create("", 19280), Tuple.Create("setting.controlType", 19280), true)
, Tuple.Create(Tuple.Create(" ", 19299), Tuple.Create("===", 19300), true)
, Tuple.Create(Tuple.Create(" ", 19303), Tuple.Create("\'", 19304), true)
, Tuple.Create(Tuple.Create("", 19305), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.MultipleValueEditor), 19305), false)
, Tuple.Create(Tuple.Create("", 19355), Tuple.Create("\'", 19355), true)
, Tuple.Create(Tuple.Create(" ", 19356), Tuple.Create("&&", 19357), true)
, Tuple.Create(Tuple.Create(" ", 19359), Tuple.Create("entityDetailsCtrl.isSettingEditable(setting)", 19360), true)
);

WriteLiteral("\r\n                                                                           ng-model=\"setting.value\"");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral(" form=\"entityDetailsCtrl.form\"");

WriteLiteral(" value-separator=\"{{setting.valueSeparator}}\"");

WriteLiteral("\r\n                                                                           regex-validation=\"{{setting.regexValidation}}\"");

WriteLiteral("\r\n                                                                           name=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("></isa-multiple-value-editor>\r\n                                                <isa-multiple-value-display");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 19999), Tuple.Create("\"", 20132)
, Tuple.Create(Tuple.Create("", 20007), Tuple.Create("setting.controlType", 20007), true)
, Tuple.Create(Tuple.Create(" ", 20026), Tuple.Create("===", 20027), true)
, Tuple.Create(Tuple.Create(" ", 20030), Tuple.Create("\'", 20031), true)
, Tuple.Create(Tuple.Create("", 20032), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.MultipleValueEditor), 20032), false)
, Tuple.Create(Tuple.Create("", 20082), Tuple.Create("\'", 20082), true)
, Tuple.Create(Tuple.Create(" ", 20083), Tuple.Create("&&", 20084), true)
, Tuple.Create(Tuple.Create(" ", 20086), Tuple.Create("!entityDetailsCtrl.isSettingEditable(setting)", 20087), true)
);

WriteLiteral("\r\n                                                                            ng-model=\"setting.value\"");

WriteLiteral(" value-separator=\"{{setting.valueSeparator}}\"");

WriteLiteral("></isa-multiple-value-display>\r\n\r\n                                                <!-- Image picker -->\r\n                                                <isa-image-picker");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 20450), Tuple.Create("\"", 20580)
, Tuple.Create(Tuple.Create("", 20458), Tuple.Create("setting.controlType", 20458), true)
, Tuple.Create(Tuple.Create(" ", 20477), Tuple.Create("===", 20478), true)
, Tuple.Create(Tuple.Create(" ", 20481), Tuple.Create("\'", 20482), true)
, Tuple.Create(Tuple.Create("", 20483), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.ImagePicker), 20483), false)
, Tuple.Create(Tuple.Create("", 20531), Tuple.Create("\'", 20531), true)
, Tuple.Create(Tuple.Create(" ", 20532), Tuple.Create("&&", 20533), true)
, Tuple.Create(Tuple.Create(" ", 20535), Tuple.Create("entityDetailsCtrl.isSettingEditable(setting)", 20536), true)
);

WriteLiteral(" type=\"image\"");

WriteLiteral(" field-id=\"{{settingGroup.name}}_{{setting.name}}\"");

WriteLiteral("\r\n                                                                  can-edit=\"true\"");

WriteAttribute("storage-provider", Tuple.Create(" storage-provider=\"", 20727), Tuple.Create("\"", 20814)
, Tuple.Create(Tuple.Create("", 20746), Tuple.Create<System.Object, System.Int32>(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.SystemSettings.StorageProviderSettings>(null).Name
, 20746), false)
);

WriteLiteral(" can-preview=\"true\"");

WriteLiteral(" ng-model=\"setting.value\"");

WriteLiteral(" ng-change=\"entityDetailsCtrl.changeSetting(settingGroup, setting)\"");

WriteLiteral("></isa-image-picker>\r\n                                                <input");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 21002), Tuple.Create("\"", 21133)
, Tuple.Create(Tuple.Create("", 21010), Tuple.Create("setting.controlType", 21010), true)
, Tuple.Create(Tuple.Create(" ", 21029), Tuple.Create("===", 21030), true)
, Tuple.Create(Tuple.Create(" ", 21033), Tuple.Create("\'", 21034), true)
, Tuple.Create(Tuple.Create("", 21035), Tuple.Create(Convert.ToString(Jalnotec.Core.SystemSetting.SystemSettingControlType.ImagePicker), 21035), false)
, Tuple.Create(Tuple.Create("", 21083), Tuple.Create("\'", 21083), true)
, Tuple.Create(Tuple.Create(" ", 21084), Tuple.Create("&&", 21085), true)
, Tuple.Create(Tuple.Create(" ", 21087), Tuple.Create("!entityDetailsCtrl.isSettingEditable(setting)", 21088), true)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" value=\"{{::setting.value}}\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" />\r\n\r\n                                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isSettingEditable(setting)\"");

WriteLiteral(" isa-tool-tip");

WriteLiteral("\r\n                                                   content=\"{{entityDetailsCtrl.getNonEditableSettingTooltip(setting)}}\"");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" class=\"button button-icon help\"");

WriteLiteral(">\r\n                                                    <i");

WriteLiteral(" class=\"fa-light fa-lock\"");

WriteLiteral("></i>\r\n                                                </a>\r\n                                                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-if=\"setting.displayWebsiteSpecificValueIndicator\"");

WriteLiteral(" class=\"button button-icon help website-has-value\"");

WriteLiteral(" isa-tool-tip");

WriteAttribute("content", Tuple.Create("\r\n                                                   content=\"", 21855), Tuple.Create("\"", 22032)
, Tuple.Create(Tuple.Create("", 21917), Tuple.Create<System.Object, System.Int32>(TS.Invoke("The value for one or more websites has been changed and will not be affected by changing the global default.")
, 21917), false)
);

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                                                    <i");

WriteLiteral(" class=\"fa-light fa-display\"");

WriteLiteral("></i>\r\n                                                </a>\r\n                                            </div>\r\n                                            <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$touched\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.min\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Value is too low!"));

WriteLiteral("</span>\r\n                                                <span");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.max\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Value is too high!"));

WriteLiteral("</span>\r\n                                                <span");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.email\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Enter a valid email!"));

WriteLiteral("</span>\r\n                                                <span");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.url\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Enter a valid URL!"));

WriteLiteral("</span>\r\n                                                <span");

WriteLiteral(" ng-show=\"entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.number || entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.pattern || entityDetailsCtrl.form[\'{{settingGroup.name}}_{{setting.name}}\'].$error.required\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> ");

Write(TS.Invoke("Enter a valid value!"));

WriteLiteral("</span>\r\n                                            </div>\r\n                                            <div");

WriteLiteral(" class=\"dependency-error\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.groupDependency[settingGroup.name + \'_\' + setting.name]\"");

WriteLiteral(">\r\n                                                <i");

WriteLiteral(" class=\"fa-light fa-circle-exclamation\"");

WriteLiteral("></i>\r\n                                                <span>{{setting.displayName || setting.name}} must {{entityDetailsCtrl.groupDependency[settingGroup.name + \'_\' + setting.name].isEqual ? \'\' : \'not \'}}have a value of {{entityDetailsCtrl.getSettingValueDisplay(setting, entityDetailsCtrl.groupDependency[settingGroup.name + \'_\' + setting.name].value)}} to display setting {{entityDetailsCtrl.groupDependency[settingGroup.name + \'_\' + setting.name].displayName}}.</span>\r\n                                            </div>\r\n                                        </div>\r\n                                        <div");

WriteLiteral(" class=\"medium-2 grid-block restore-block\"");

WriteLiteral(">\r\n                                            <label");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isSettingEditable(setting) && setting.value !== setting.defaultValue\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.useDefault($event, settingGroup, setting)\"");

WriteLiteral(" id=\"{{settingGroup.name}}_{{setting.name}}_useDefault\"");

WriteLiteral(" class=\"use-default\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(TS.Invoke("Restore default"));

WriteLiteral("\r\n                                            </label>\r\n                                            <label");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isSettingEditable(setting) && !setting.websiteSpecificOnly && !setting.isAppSettingValue\"");

WriteLiteral(" class=\"global-label\"");

WriteLiteral(">");

Write(TS.Invoke("Global"));

WriteLiteral("</label>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>\r\n                            </fieldset>\r\n                        </div>\r\n                    </form>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

            WriteLiteral("    ");
 Write(UnsavedChangesModal("navigateAwayConfirmation", "save(entityDetailsCtrl.continueNavigation)", "continueNavigation()"));

WriteLiteral("\r\n");

WriteLiteral("    ");
 Write(UnsavedChangesModal("switchTabsConfirmation", "saveAndChangeTab()", "discard()"));

WriteLiteral("\r\n");

WriteLiteral("    ");
 Write(UnsavedChangesModal("switchWebsiteConfirmation", "save(entityDetailsCtrl.continueChangingWebsite)", "continueChangingWebsite()"));

WriteLiteral("\r\n");

WriteLiteral("    ");
 Write(UnsavedChangesModal("backToDashboardConfirmation", "save(entityDetailsCtrl.continueBackToDashboard)", "continueBackToDashboard()"));

WriteLiteral("\r\n");

WriteLiteral("    ");
 Write(RestoreDefaultSettingsModal("restoreDefaultSettings", "restoreDefaultSettings()"));

WriteLiteral("\r\n");

WriteLiteral("    ");
Write(Html.Partial("DetailsModal"));

WriteLiteral("\r\n");

WriteLiteral("    ");
 Write(TestOutput("testOutput"));

WriteLiteral("\r\n</div>\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
