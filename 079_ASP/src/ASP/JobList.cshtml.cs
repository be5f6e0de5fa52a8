namespace ASP
{
    using Jalnotec.Common.Localization;
    using Jalnotec.WebFramework.Mvc;
    using Newtonsoft.Json;
    using System;
    using System.Web.Optimization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Common.Routing;
    using Jalnotec.Core.Interfaces.Data;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Conditions.ConditionProperty;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.SystemSetting.Groups.SharedSettings;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Repositories.DbDefinitionExtensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.Integration.Enums;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Job/JobList.cshtml")]
    public class _Areas_Admin_Views_Job_JobList_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Job_JobList_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("<div");

WriteLiteral(" ng-controller=\"JobListController as jobListCtrl\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"title-bar jobslist\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"left\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"title activejobs\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" ng-bind=\"jobListCtrl.activeJobs\"");

WriteLiteral(">0</span> ");

Write(TS.Invoke("Active Jobs"));

WriteLiteral("\r\n            </span>\r\n            <span");

WriteLiteral(" class=\"title\"");

WriteLiteral(">\r\n                <b");

WriteLiteral(" ng-bind=\"jobListCtrl.totalItems\"");

WriteLiteral(">0</b>  ");

Write(TS.Invoke("Recent Jobs"));

WriteLiteral("\r\n            </span>\r\n            <span");

WriteLiteral(" class=\"title\"");

WriteLiteral("><i>(");

Write(TS.Invoke("Jobs older than 90 days are no longer available"));

WriteLiteral(")</i></span>\r\n        </span>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"title-bar jobslist\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"center\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"quick-filter\"");

WriteLiteral(">\r\n                <select>\r\n                    <option");

WriteLiteral(" value=\"job\"");

WriteLiteral(" selected=\"selected\"");

WriteLiteral(">");

Write(TS.Invoke("Job"));

WriteLiteral("</option>\r\n                </select>\r\n                <span");

WriteLiteral(" class=\"inline-label\"");

WriteLiteral(">\r\n                    <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"jobListCtrl.quickFilterValue\"");

WriteLiteral(" ng-model-options=\"{ debounce: 500 }\"");

WriteLiteral(" ng-change=\"jobListCtrl.applyQuickFilter()\"");

WriteLiteral(" />\r\n                    <span");

WriteLiteral(" class=\"form-label\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-magnifying-glass\"");

WriteLiteral("></i></span>\r\n                </span>\r\n            </span>\r\n        </span>\r\n        <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n            <isa-job-pager");

WriteLiteral(" ng-show=\"jobListCtrl.needsPager()\"");

WriteLiteral(" current-page=\"jobListCtrl.currentPage\"");

WriteLiteral(" num-pages=\"jobListCtrl.numPages\"");

WriteLiteral("></isa-job-pager>\r\n        </span>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"grid-block jobslist\"");

WriteLiteral(">\r\n        <section");

WriteLiteral(" class=\"table-content\"");

WriteLiteral(" style=\"height: 600px;\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                <thead>\r\n                    <tr>\r\n                        <th");

WriteLiteral(" style=\"width: 150px;\"");

WriteLiteral("></th>\r\n                        <th");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-class=\"{ \'is-sorted-asc\': jobListCtrl.sortAsc(\'startDateTime\'), \'is-sorted-desc\': " +
"jobListCtrl.sortDesc(\'startDateTime\') }\"\r\n                            ng-click=\"jobListCtrl.sortBy" +
"(\'startDateTime\')\"");

WriteLiteral("><div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

Write(TS.Invoke("Started"));

WriteLiteral("</div></th>\r\n                            <th");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-class=\"{ \'is-sorted-asc\': jobListCtrl.sortAsc(\'jobNumber\'), \'is-sorted-desc\': jo" +
"bListCtrl.sortDesc(\'jobNumber\') }\"\r\n                                ng-click=\"jobListCtrl.sortBy(\'jo" +
"bNumber\')\"");

WriteLiteral("><div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

Write(TS.Invoke("Job"));

WriteLiteral("</div></th>\r\n                                <th");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-class=\"{ \'is-sorted-asc\': jobListCtrl.sortAsc(\'status\'), \'is-sorted-desc\': jobLis" +
"tCtrl.sortDesc(\'status\') }\"\r\n                                    ng-click=\"jobListCtrl.sortBy(\'stat" +
"us\')\"");

WriteLiteral("><div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

Write(TS.Invoke("Status"));

WriteLiteral("</div></th>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody>\r\n                                <tr");

WriteLiteral(" ng-repeat=\"item in jobListCtrl.jobs\"");

WriteLiteral(" ng-class=\"{ \'inactive\': !item.isActive }\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" style=\"width: 150px;\"");

WriteLiteral(">\r\n                                        <div");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 2888), Tuple.Create("\"", 2946)
, Tuple.Create(Tuple.Create("", 2896), Tuple.Create("item.status", 2896), true)
, Tuple.Create(Tuple.Create(" ", 2907), Tuple.Create("===", 2908), true)
, Tuple.Create(Tuple.Create(" ", 2911), Tuple.Create("\'", 2912), true)
, Tuple.Create(Tuple.Create("", 2913), Tuple.Create<System.Object, System.Int32>(Jalnotec.Integration.Enums.IntegrationJobStatus.InProgress
, 2913), false)
, Tuple.Create(Tuple.Create("", 2945), Tuple.Create("\'", 2945), true)
);

WriteLiteral(" class=\"icon validationloader green float-left\"");

WriteLiteral("></div>\r\n                                        <i");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 3045), Tuple.Create("\"", 3112)
, Tuple.Create(Tuple.Create("", 3053), Tuple.Create("item.status", 3053), true)
, Tuple.Create(Tuple.Create(" ", 3064), Tuple.Create("===", 3065), true)
, Tuple.Create(Tuple.Create(" ", 3068), Tuple.Create("\'", 3069), true)
, Tuple.Create(Tuple.Create("", 3070), Tuple.Create<System.Object, System.Int32>(Jalnotec.Integration.Enums.IntegrationJobStatus.Failure
, 3070), false)
, Tuple.Create(Tuple.Create("", 3111), Tuple.Create("\'", 3111), true)
);

WriteLiteral(" class=\"fa-light fa-triangle-exclamation float-left\"");

WriteLiteral("></i>\r\n                                        <i");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 3214), Tuple.Create("\"", 3269)
, Tuple.Create(Tuple.Create("", 3222), Tuple.Create("item.status", 3222), true)
, Tuple.Create(Tuple.Create(" ", 3233), Tuple.Create("===", 3234), true)
, Tuple.Create(Tuple.Create(" ", 3237), Tuple.Create("\'", 3238), true)
, Tuple.Create(Tuple.Create("", 3239), Tuple.Create<System.Object, System.Int32>(Jalnotec.Integration.Enums.IntegrationJobStatus.Success
, 3239), false)
, Tuple.Create(Tuple.Create("", 3268), Tuple.Create("\'", 3268), true)
);

WriteLiteral(" class=\"fa-light fa-briefcase float-left\"");

WriteLiteral("></i>\r\n                                        <a");

WriteLiteral(" class=\"button float-right tertiary\"");

WriteLiteral(" ng-click=\"jobListCtrl.viewJob(item)\"");

WriteLiteral(">");

Write(TS.Invoke("View"));

WriteLiteral("</a>\r\n</td>\r\n                                    <td");

WriteLiteral(" class=\"jobdatetime\"");

WriteLiteral("><span");

WriteLiteral(" ng-bind=\"item.startDateTime | date: \'short\'\"");

WriteLiteral("></span></td>\r\n                                    <td>\r\n                                        <span");

WriteLiteral(" ng-bind=\"item.notes\"");

WriteLiteral("></span>\r\n                                        <span");

WriteLiteral(" ng-if=\"item.notes && item.jobNumber\"");

WriteLiteral(">-</span>\r\n                                        <span");

WriteLiteral(" ng-bind-template=\"Job #{{item.jobNumber}}\"");

WriteLiteral("></span>\r\n                                    </td>\r\n                                    <t" +
"d");

WriteLiteral(" class=\"jobstatus\"");

WriteLiteral(" ng-class=\"{ \'jobsuccess-status\': item.isSuccess, \'jobfail-status\': item.isFailure }" +
"\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" ng-bind=\"item.statusToDisplay\"");

WriteLiteral("></span>\r\n                                        <a");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 4208), Tuple.Create("\"", 4276)
, Tuple.Create(Tuple.Create("", 4216), Tuple.Create("item.status", 4216), true)
, Tuple.Create(Tuple.Create(" ", 4227), Tuple.Create("===", 4228), true)
, Tuple.Create(Tuple.Create(" ", 4231), Tuple.Create("\'", 4232), true)
, Tuple.Create(Tuple.Create("", 4233), Tuple.Create<System.Object, System.Int32>(Jalnotec.Integration.Enums.IntegrationJobStatus.Success
, 4233), false)
, Tuple.Create(Tuple.Create("", 4262), Tuple.Create("\'", 4262), true)
, Tuple.Create(Tuple.Create(" ", 4263), Tuple.Create("&&", 4264), true)
, Tuple.Create(Tuple.Create(" ", 4266), Tuple.Create("item.file", 4267), true)
);

WriteAttribute("ng-href", Tuple.Create("\r\n                                           ng-href=\"",
 4277), Tuple.Create("\"", 4428)
, Tuple.Create(Tuple.Create("", 4331), Tuple.Create<System.Object, System.Int32>(Url.Action("GetFile", "Export")
, 4331), false)
, Tuple.Create(Tuple.Create("", 4365), Tuple.Create("?file={{item.file}}&{{jobListCtrl.getAccessTokenQueryString()}}", 4365), true)
);

WriteLiteral("\r\n                                           class=\"button float-right\"");

WriteLiteral(" ng-click=\"jobListCtrl.downloadFile(item)\"");

WriteLiteral(">");

Write(TS.Invoke("Download file"));

WriteLiteral("</a>\r\n                                    </td>\r\n                                </tr>\r\n   " +
"                         </tbody>\r\n                        </table>\r\n                    </sec" +
"tion>\r\n                </div>\r\n            </div>");

        }
    }
}
#pragma warning restore 1591
