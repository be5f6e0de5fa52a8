#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/TopBar.cshtml")]
    public class _Areas_Admin_Views_Home_TopBar_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.HomeViewModel>
    {
        public _Areas_Admin_Views_Home_TopBar_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("<header");

WriteLiteral(" class=\"topbar\"");

WriteLiteral(" ng-cloak");

WriteLiteral(" ng-controller=\"HeaderController as headerCtrl\"");

WriteLiteral(">\r\n    <nav");

WriteLiteral(" role=\"navigation\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"menu-group secondary\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"menu-group-left\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"menu-bar\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" style=\"border-right: 0;\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" toggle-sidebar>\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-bars\"");

WriteLiteral("></i>\r\n                        </a>\r\n                    </li>\r\n                </" +
"ul>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"menu-group-right\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"menu-bar icon-left\"");

WriteLiteral(">\r\n                    <li");

WriteLiteral(" class=\"menu-bar-debug\"");

WriteLiteral(" ng-if=\"headerCtrl.debugMenuIsEnabled()\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(" is-popup-click-override");

WriteLiteral(" ng-class=\"isActive ? \'is-active\' : \'\'\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-bug\"");

WriteLiteral("></i>\r\n                        </a>\r\n                        <zf-popup");

WriteLiteral(" id=\"debugPopup\"");

WriteLiteral(" class=\"debug-menu popup\"");

WriteLiteral(" pin-at=\"bottom right\"");

WriteLiteral(" pin-to=\"top right\"");

WriteLiteral(">\r\n                            <h4");

WriteLiteral(" class=\"debug-menu__title\"");

WriteLiteral(">");

            Write(TS("Debug Tools"));

WriteLiteral("</h4>\r\n                            <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/debug/apitester\')\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Api Tester"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.clearCache()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Clear Cache"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.clearLocalStorage()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Clear Local Storage"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.clearSharedCacheStorage()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Clear Shared Cache Storage"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/debug/contentcreators\')\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Content Creators"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/debug/information\')\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Diagnostic Information"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li");

WriteLiteral(" ng-if=\"!headerCtrl.masterEditModeIsEnabled\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.enableMasterEditMode()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Enable Master Edit Mode"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li");

WriteLiteral(" ng-if=\"headerCtrl.masterEditModeIsEnabled\"");

WriteLiteral(">\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.disableMasterEditMode()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Disable Master Edit Mode"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/debug/plugins\')\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Plugin Information"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.proccessEmailQueue()\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Process Email Queue"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                                <li>\r\n                                    <a");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/webpageconverter\', true)\"");

WriteLiteral(" zf-popup-toggle=\"debugPopup\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"menu-action-list__icon menu-action-list__icon--large fa-light fa-chevron-r" +
"ight\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(">");

            Write(TS("Web Page Converter"));

WriteLiteral("</span>\r\n                                    </a>\r\n                                </li" +
">\r\n                            </ul>\r\n                        </zf-popup>\r\n                    </" +
"li>\r\n");

            if (Model.CanViewEntity("Website"))
            {

WriteLiteral("                        <li>\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" zf-popup-toggle=\"sitePreviewPopup\"");

WriteLiteral(" id=\"sitePreviewPopupLauncher\"");

WriteLiteral(" is-popup-click-override");

WriteLiteral(" ng-class=\"isActive ? \'is-active\' : \'\'\"");

WriteLiteral(">\r\n                                <i");

WriteLiteral(" class=\"fa-light fa-file-pen\"");

WriteLiteral("></i>\r\n                            </a>\r\n                            <zf-popup");

WriteLiteral(" id=\"sitePreviewPopup\"");

WriteLiteral(" class=\"site-preview-menu popup\"");

WriteLiteral(" pin-at=\"bottom right\"");

WriteLiteral(" pin-to=\"top right\"");

WriteLiteral(" target=\"sitePreviewPopupLauncher\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"site-preview-menu__top-wrapper\"");

WriteLiteral(">\r\n                                    <h4");

WriteLiteral(" class=\"site-preview-menu__title\"");

WriteLiteral(">");

                    Write(TS("View Website"));

WriteLiteral("</h4>\r\n                                    <div");

WriteLiteral(" class=\"site-preview-menu__actionables\"");

WriteLiteral(" ng-show=\"headerCtrl.contentEditorIsEnabled()\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"site-preview-menu__actionables__label\"");

WriteLiteral(">");

                    Write(TS("Content Editor"));

WriteLiteral("</span>\r\n                                        <div");

WriteLiteral(" class=\"flip-switch\"");

WriteLiteral(">\r\n                                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" id=\"isContentEditor\"");

WriteLiteral(" ng-model=\"headerCtrl.isContentEditor\"");

WriteLiteral(">\r\n                                            <label");

WriteLiteral(" for=\"isContentEditor\"");

WriteLiteral(">\r\n                                                <div");

WriteLiteral(" class=\"switch-inner\"");

WriteLiteral(">\r\n                                                    <span");

WriteLiteral(" class=\"switch-on\"");

WriteLiteral(">");

                        Write(TS("On"));

WriteLiteral(" <i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i></span>\r\n                                                    <span");

WriteLiteral(" class=\"switch-off\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i> ");

                        Write(TS("Off"));

WriteLiteral("</span>\r\n                                                </div>\r\n                       " +
"                     </label>\r\n                                        </div>\r\n                  " +
"                  </div>\r\n                                    <div");

WriteLiteral(" class=\"site-preview-menu__help-text\"");

WriteLiteral(" ng-show=\"headerCtrl.contentEditorIsEnabled()\"");

WriteLiteral(">\r\n                                        <i>");

                        Write(TS("This will enable the Content Editor for managing website content"));

WriteLiteral(".</i>\r\n                                     </div>\r\n                                    <b" +
"r />\r\n                                </div>\r\n                                <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n                                    <li");

WriteLiteral(" ng-repeat=\"website in headerCtrl.websitesList\"");

WriteLiteral(" class=\"site-launcher-item\"");

WriteLiteral(">\r\n                                        <a");

WriteLiteral(" ng-if=\"!headerCtrl.mobileAppIsEnabled\"");

WriteLiteral(" id=\"tst_homePage_openWebsite_{{website.name}}\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"headerCtrl.openWebsite(website)\"");

WriteLiteral(" class=\"website-link\"");

WriteLiteral(">\r\n                                            <i");

WriteLiteral(" class=\"menu-action-list__icon fa-light fa-up-right-from-square\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"menu-action-list__label\"");

WriteLiteral(" ng-bind=\"website.name\"");

WriteLiteral("></span>\r\n                                        </a>\r\n                                 " +
"       <span");

WriteLiteral(" ng-if=\"headerCtrl.mobileAppIsEnabled\"");

WriteLiteral(" class=\"menu-action-list__label website-name\"");

WriteLiteral(" ng-bind=\"website.name\"");

WriteLiteral("></span>\r\n                                        <div");

WriteLiteral(" ng-if=\"headerCtrl.mobileAppIsEnabled\"");

WriteLiteral(" class=\"cms-buttons-block\"");

WriteLiteral(">\r\n                                            <a");

WriteLiteral(" ng-if=\"headerCtrl.websiteMobileAppSettings.hasOwnProperty(website.id) ? headerCtrl" +
".websiteMobileAppSettings[website.id] : headerCtrl.websiteMobileAppSettings[null]" +
"\"");

WriteLiteral(" ng-click=\"headerCtrl.openWebsite(website, true)\"");

WriteLiteral(" class=\"button mobile-app-button\"");

WriteLiteral(">\r\n                                                <i");

WriteLiteral(" class=\"fa-light fa-mobile\"");

WriteLiteral("></i> ");

                        Write(TS("Mobile App"));

WriteLiteral("\r\n                                            </a>\r\n                                     " +
"       <a");

WriteLiteral(" ng-click=\"headerCtrl.openWebsite(website)\"");

WriteLiteral(" class=\"button website-button\"");

WriteLiteral(">\r\n                                                <i");

WriteLiteral(" class=\"fa-light fa-display\"");

WriteLiteral("></i> ");

                        Write(TS("Website"));

WriteLiteral("\r\n                                            </a>\r\n                                    " +
"    </div>\r\n                                    </li>\r\n                                </ul>\r\n" +
"                            </zf-popup>\r\n                        </li>\r\n");

            }

WriteLiteral("                    <li>\r\n                        <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" zf-popup-toggle=\"jobsPopup\"");

WriteLiteral(" is-popup-click-override");

WriteLiteral(" ng-class=\"isActive ? \'is-active\' : \'\'\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-briefcase\"");

WriteLiteral("></i> <span");

WriteLiteral(" ng-bind=\"headerCtrl.activeJobsNumber\"");

WriteLiteral("></span>\r\n                        </a>\r\n                        <zf-popup");

WriteLiteral(" id=\"jobsPopup\"");

WriteLiteral(" class=\"jobs-menu popup\"");

WriteLiteral(" pin-at=\"bottom right\"");

WriteLiteral(" pin-to=\"top right\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"jobs-menu__view-all\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" ng-click=\"headerCtrl.navigateTo(\'/joblist\')\"");

WriteLiteral(" zf-popup-toggle=\"jobsPopup\"");

WriteLiteral(">View All</a>\r\n                            <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n                                <li");

WriteLiteral(" ng-repeat=\"job in headerCtrl.jobsList\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"recent-job-info\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral("\r\n                                         ng-click=\"headerCtrl.openJob(job)\"");

WriteLiteral("\r\n                                         ng-class=\"{ \'recent-job-info--failure\'" +
": job.isFailure }\"");

WriteLiteral(">\r\n                                        <i");

WriteLiteral(" class=\"recent-job-info__icon menu-action-list__icon menu-action-list__icon--large" +
" fa-light fa-briefcase\"");

WriteLiteral("></i>\r\n                                        <div");

WriteLiteral(" class=\"recent-job-info__content\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"menu-action-list__label recent-job-info__label\"");

WriteLiteral(">\r\n                                                <span");

WriteLiteral(" class=\"recent-job-info__job-name\"");

WriteLiteral(" ng-bind-template=\"{{job.isExport ? \'Export \' : job.isImport ? \'Import \' : \'\'}}{" +
"{job.exportObject}} - Job #{{job.jobNumber}}\"");

WriteLiteral("></span> <span");

WriteLiteral(" class=\"recent-job-info__status\"");

WriteLiteral(" ng-bind=\"job.statusToDisplay\"");

WriteLiteral("></span>\r\n                                            </div>\r\n                          " +
"                  <div");

WriteLiteral(" class=\"recent-job-info__file-name\"");

WriteLiteral(" ng-bind=\"job.file\"");

WriteLiteral("></div>\r\n                                            <a");

WriteLiteral(" class=\"recent-job-info__download\"");

WriteLiteral("\r\n                                               ng-if=\"");

WriteLiteral("job.status");

WriteLiteral(" === ");

WriteLiteral("\'");

Write(Jalnotec.Integration.Enums.IntegrationJobStatus.Success);

WriteLiteral("\'");

WriteLiteral(" && ");

WriteLiteral("job.file\"");

WriteLiteral("\r\n                                               ng-href=\"");

Write(Url.Action("GetFile", "Import"));

WriteLiteral("?file={{this.job.file}}&{{headerCtrl.getAccessTokenQueryString()}}\"");

WriteLiteral("\r\n                                               ng-click=\"headerCtrl.downloadJobFi" +
"le(job, $event)\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(">");

            Write(TS("Download File"));

WriteLiteral("</a>\r\n                                        </div>\r\n                                " +
"    </div>\r\n                                </li>\r\n                            </ul>\r\n         " +
"               </zf-popup>\r\n                    </li>\r\n                    <li>\r\n            " +
"            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"/admin/account\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-user\"");

WriteLiteral("></i> <span");

WriteLiteral(" ng-bind=\"headerCtrl.user\"");

WriteLiteral("></span>\r\n                        </a>\r\n                    </li>\r\n               " +
"     <li");

WriteLiteral(" ng-if=\"!headerCtrl.talroRiaHeaderEnabled\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"headerCtrl.signOut()\"");

WriteLiteral(" id=\"tst_header_signOut\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-power-off\"");

WriteLiteral("></i>\r\n                        </a>\r\n                    </li>\r\n               " +
" </ul>\r\n            </div>\r\n        </div>\r\n    </nav>\r\n</header>");

        }
    }
}
#pragma warning restore 1591
